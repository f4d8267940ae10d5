using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace BelneNor.Other
{
    public partial class PurgeFunctions
    {
        #region symbol table purge functions

        /// <summary>
        /// Purges the unused records of a symbol table: blocks, regapps, linetypes, dimension and
        /// text styles. Shape files are left to PurgeShapes.
        /// </summary>
        private string PurgeGeneralTableItems(ObjectId tableId)
        {
            return PurgeCollected(() => CollectRecords(tableId, rec => !(rec is TextStyleTableRecord && ((TextStyleTableRecord)rec).IsShapeFile)));
        }

        /// <summary>
        /// Layer 0 and the current layer are never collected.
        /// </summary>
        private string PurgeLayers()
        {
            return PurgeCollected(() => CollectRecords(_db.LayerTableId, rec => rec.ObjectId != _db.LayerZero && rec.ObjectId != _db.Clayer));
        }

        /// <summary>
        /// Shapes are the text style records that load a shape file.
        /// </summary>
        private string PurgeShapes()
        {
            return PurgeCollected(() => CollectRecords(_db.TextStyleTableId, rec => ((TextStyleTableRecord)rec).IsShapeFile));
        }

        /// <summary>
        /// Only visual styles a user made are collected; AutoCAD's own are for internal use only.
        /// </summary>
        private string PurgeVisualStyles()
        {
            return PurgeCollected(() =>
            {
                ObjectIdCollection idCol = new ObjectIdCollection();
                DBDictionary dict = (DBDictionary)_tr.GetObject(_db.VisualStyleDictionaryId, OpenMode.ForRead);
                foreach (DBDictionaryEntry entry in dict)
                {
                    DBVisualStyle style = _tr.GetObject(entry.Value, OpenMode.ForRead) as DBVisualStyle;
                    if (style != null && !style.InternalUseOnly)
                        idCol.Add(entry.Value);
                }
                return idCol;
            });
        }

        private ObjectIdCollection CollectRecords(ObjectId tableId, Func<DBObject, bool> take)
        {
            ObjectIdCollection idCol = new ObjectIdCollection();
            SymbolTable table = (SymbolTable)_tr.GetObject(tableId, OpenMode.ForRead);
            foreach (ObjectId id in table)
            {
                if (!id.IsErased && take(_tr.GetObject(id, OpenMode.ForRead)))
                    idCol.Add(id);
            }
            return idCol;
        }

        /// <summary>
        /// Keeps of the collected ids those nothing uses (Database.Purge), erases them with progress
        /// and returns their count, "Cancelled", or the error.
        /// </summary>
        private string PurgeCollected(Func<ObjectIdCollection> collect)
        {
            try
            {
                ObjectIdCollection idCol = collect();
                _db.Purge(idCol);

                StartPurgeProgressbar(purgeName, idCol.Count);
                int i = 0;
                foreach (ObjectId objId in idCol)
                {
                    _tr.GetObject(objId, OpenMode.ForWrite).Erase(true);
                    i++;
                    var msg = String.Format("{0} out of {1} {2} remaining...Deleting entity: {3}",
                                i, idCol.Count, (idCol.Count - i), objId.ObjectClass.DxfName);
                    if (DwgPurgeProgress(msg))
                        return "Cancelled";
                }
                return idCol.Count.ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                DwgPurgeProgressDispose();
            }
        }

        #endregion

        /// <summary>
        /// Fits the active view to the drawing's extents: the model space extents when space is true,
        /// the paper space extents otherwise.
        /// </summary>
        private void ZoomExtents(bool space)
        {
            Point3d min = space ? _db.Extmin : _db.Pextmin;
            Point3d max = space ? _db.Extmax : _db.Pextmax;

            ViewportTable vt = (ViewportTable)_tr.GetObject(_db.ViewportTableId, OpenMode.ForRead);
            ViewportTableRecord view = (ViewportTableRecord)_tr.GetObject(vt["*Active"], OpenMode.ForWrite);

            Extents3d ext = new Extents3d(min, max);
            ext.TransformBy(WorldToEye(view));
            view.Width = ext.MaxPoint.X - ext.MinPoint.X;
            view.Height = ext.MaxPoint.Y - ext.MinPoint.Y;
            view.CenterPoint = new Point2d((ext.MinPoint.X + ext.MaxPoint.X) / 2, (ext.MinPoint.Y + ext.MaxPoint.Y) / 2);
        }
    }
}

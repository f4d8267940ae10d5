using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace BelneNor.Other
{
    /// <summary>
    /// The rules for DGN line style data: which DGN linetypes and stroke components are still in use,
    /// and the anonymous blocks that go with a symbol component.
    /// </summary>
    public static class KeanStaticClass
    {
        /// <summary>
        /// Returns the linetypes of linetypeIds that something other than an anonymous block uses (an
        /// entity of a layout or a named block, or a layer), and takes them out of linetypeIds.
        /// </summary>
        public static ObjectIdCollection PurgeLinetypesReferencedNotByAnonBlocks(Database db, Transaction tr, ObjectIdCollection linetypeIds)
        {
            ObjectIdCollection keep = new ObjectIdCollection();
            BlockTable bt = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
            foreach (ObjectId btrId in bt)
            {
                BlockTableRecord btr = (BlockTableRecord)tr.GetObject(btrId, OpenMode.ForRead);
                if (btr.IsAnonymous)
                    continue;
                foreach (ObjectId entId in btr)
                {
                    Entity ent = tr.GetObject(entId, OpenMode.ForRead) as Entity;
                    if (ent != null)
                        moveId(ent.LinetypeId, linetypeIds, keep);
                }
            }
            LayerTable layers = (LayerTable)tr.GetObject(db.LayerTableId, OpenMode.ForRead);
            foreach (ObjectId layerId in layers)
            {
                moveId(((LayerTableRecord)tr.GetObject(layerId, OpenMode.ForRead)).LinetypeObjectId, linetypeIds, keep);
            }
            return keep;
        }

        /// <summary>
        /// Takes out of strokeIds the stroke components that the DGN definition of a kept linetype
        /// refers to, and the components those refer to in turn.
        /// </summary>
        public static void PurgeStrokesReferencedByLinetypes(Transaction tr, ObjectIdCollection linetypeIds, ObjectIdCollection strokeIds)
        {
            foreach (ObjectId ltId in linetypeIds)
            {
                DBObject linetype = tr.GetObject(ltId, OpenMode.ForRead);
                if (linetype.ExtensionDictionary == ObjectId.Null)
                    continue;
                DBDictionary ext = (DBDictionary)tr.GetObject(linetype.ExtensionDictionary, OpenMode.ForRead);
                if (ext.Contains(PurgeFunctions.dgnLsDefName))
                    keepReferenced(tr, ext.GetAt(PurgeFunctions.dgnLsDefName), strokeIds);
            }
        }

        /// <summary>
        /// Erases the anonymous blocks that a symbol component refers to; the component may already
        /// be erased.
        /// </summary>
        public static void EraseReferencedAnonBlocks(Transaction tr, DBObject symbolComponent)
        {
            foreach (ObjectId id in referencedIds(symbolComponent))
            {
                if (id.IsNull)
                    continue;
                BlockTableRecord btr = tr.GetObject(id, OpenMode.ForRead, true) as BlockTableRecord;
                if (btr != null && btr.IsAnonymous && !btr.IsErased)
                {
                    btr.UpgradeOpen();
                    btr.Erase(true);
                }
            }
        }

        private static void keepReferenced(Transaction tr, ObjectId id, ObjectIdCollection strokeIds)
        {
            foreach (ObjectId refId in referencedIds(tr.GetObject(id, OpenMode.ForRead)))
            {
                // Only ids still in the set are followed, so a cycle of components ends.
                if (strokeIds.Contains(refId))
                {
                    strokeIds.Remove(refId);
                    keepReferenced(tr, refId, strokeIds);
                }
            }
        }

        /// <summary>
        /// The ids in the data of a DGN line style object, read once; none for other objects.
        /// </summary>
        private static IEnumerable<ObjectId> referencedIds(DBObject obj)
        {
            Xrecord xrec = obj as Xrecord;
            ResultBuffer data = xrec == null ? null : xrec.Data;
            if (data == null)
                yield break;
            foreach (TypedValue tv in data)
            {
                if (tv.Value is ObjectId)
                    yield return (ObjectId)tv.Value;
            }
        }

        private static void moveId(ObjectId id, ObjectIdCollection from, ObjectIdCollection to)
        {
            if (from.Contains(id))
            {
                from.Remove(id);
                to.Add(id);
            }
        }
    }
}

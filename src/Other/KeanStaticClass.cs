using Autodesk.AutoCAD.DatabaseServices;

namespace BelneNor.Other
{
    /// <summary>
    /// The rules for DGN line style data: which DGN linetypes and stroke components are still in use,
    /// and the anonymous blocks that go with a symbol component.
    /// </summary>
    public static class KeanStaticClass
    {
        private const string dgnLsDefName = "DGNLSDEF";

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
                if (ext.Contains(dgnLsDefName))
                    keepReferenced(tr, ext.GetAt(dgnLsDefName), strokeIds);
            }
        }

        /// <summary>
        /// Erases the anonymous blocks that a symbol component refers to; the component may already
        /// be erased.
        /// </summary>
        public static void EraseReferencedAnonBlocks(Transaction tr, DBObject symbolComponent)
        {
            Xrecord component = symbolComponent as Xrecord;
            if (component == null || component.Data == null)
                return;
            foreach (TypedValue tv in component.Data)
            {
                if (!(tv.Value is ObjectId) || ((ObjectId)tv.Value).IsNull)
                    continue;
                BlockTableRecord btr = tr.GetObject((ObjectId)tv.Value, OpenMode.ForRead, true) as BlockTableRecord;
                if (btr != null && btr.IsAnonymous && !btr.IsErased)
                {
                    btr.UpgradeOpen();
                    btr.Erase(true);
                }
            }
        }

        private static void keepReferenced(Transaction tr, ObjectId id, ObjectIdCollection strokeIds)
        {
            Xrecord xrec = tr.GetObject(id, OpenMode.ForRead) as Xrecord;
            if (xrec == null || xrec.Data == null)
                return;
            foreach (TypedValue tv in xrec.Data)
            {
                // Only ids still in the set are followed, so a cycle of components ends.
                if (tv.Value is ObjectId && strokeIds.Contains((ObjectId)tv.Value))
                {
                    strokeIds.Remove((ObjectId)tv.Value);
                    keepReferenced(tr, (ObjectId)tv.Value, strokeIds);
                }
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

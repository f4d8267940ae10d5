/*
 * Tests of the DWG purge command and of the DGN purge rules on sample drawings. DwgPurgeTests
 * opens a drawing as the active one and captures the command's text output. Its constructor first
 * sets the options: no DGN scan on start, progress on the status line only, and xrefs never
 * purged. DgnRuleTests reads sample.dwg into a database of its own and calls the KeanStaticClass
 * rules directly, inside one transaction for each test. IdExtensions turns id collections into
 * arrays so Assert.Equal compares them in order.
 */
using System.IO;
using Autodesk.AutoCAD.DatabaseServices;
using BelneNor.Other;
using Xunit;

namespace BelneNor.Tests
{
    public class DwgPurgeTests
    {
        public DwgPurgeTests()
        {
            TestEnvironment.Start();
            TestEnvironment.SetDwgOption("chkScanforDGNonStart", false);
            TestEnvironment.SetDwgOption("chkShowProgressInWindow", false);
            TestEnvironment.SetDwgOption("chkShowProgressInStatus", true);
            TestEnvironment.SetDwgOption("rdXrefPromptPurge", false);
            TestEnvironment.SetDwgOption("rdXrefNeverPurge", true);
        }

        private static bool Has(Database db, ObjectId tableId, string name)
        {
            // The transaction is only read through and ends when disposed, so each check sees the
            // database as the purge left it.
            using (Transaction tr = db.TransactionManager.StartTransaction())
                return ((SymbolTable)tr.GetObject(tableId, OpenMode.ForRead)).Has(name);
        }

        [Fact]
        public void DwgPurgeErasesOnlyUnusedItemsAndReportsEachCount()
        {
            TestEnvironment.Open(Path.Combine(TestEnvironment.Drawings("sample.dwg", "site.dwg"), "sample.dwg"));

            string first = TestEnvironment.Capture(() => new PurgeCommands().DwgPurge());

            Assert.Contains("Layers: 1", first);
            Assert.Contains("Linetypes: 1", first);
            Assert.Contains("DGN Linetypes: 1", first);
            Assert.Contains("DGN Stroke Components: 2", first);
            // rdXrefNeverPurge, set in the constructor, is what gives this line.
            Assert.Contains("Xrefs not checked", first);
            Database db = Active.Database;
            Assert.False(Has(db, db.LayerTableId, "Unused-Layer"));
            Assert.True(Has(db, db.LayerTableId, "Walls"));
            Assert.False(Has(db, db.LinetypeTableId, "DGN-Fence"));
            Assert.True(Has(db, db.LinetypeTableId, "DGN-Rail"));
            // The anonymous block holding DGN-Fence goes with it.
            Assert.False(Has(db, db.BlockTableId, "*U2"));

            // A second run on the same drawing finds nothing more: no count of 1, and Blocks is
            // still listed with 0.
            string second = TestEnvironment.Capture(() => new PurgeCommands().DwgPurge());
            Assert.DoesNotContain(": 1", second);
            Assert.Contains("Blocks: 0", second);
        }

        [Fact]
        public void ShowOnlySelectedResultsLeavesOutUnselectedItems()
        {
            TestEnvironment.Open(Path.Combine(TestEnvironment.Drawings("plain.dwg"), "plain.dwg"));
            // Blocks is deselected and restored in finally. With chkShowDwgPurgeRsltsSlctd set,
            // the output then omits the Blocks line entirely.
            XMLFunctions.setTags(Models.enumPurgeTags.PurgeBlocks, false, false);
            TestEnvironment.SetDwgOption("chkShowDwgPurgeRsltsSlctd", true);
            try
            {
                string output = TestEnvironment.Capture(() => new PurgeCommands().DwgPurge());
                Assert.Contains("Layers: 1", output);
                Assert.DoesNotContain("Blocks", output);
            }
            finally
            {
                XMLFunctions.setTags(Models.enumPurgeTags.PurgeBlocks, true, false);
                TestEnvironment.SetDwgOption("chkShowDwgPurgeRsltsSlctd", false);
            }
        }
    }

    /// <summary>
    /// The DGN rules, on sample.dwg: DGN-Rail is used in model space, DGN-Fence only inside the
    /// anonymous block *U2 of its symbol component Fence-Symbol.
    /// </summary>
    public class DgnRuleTests
    {
        /// <summary>
        /// An empty database with no document, into which the drawing is read.
        /// </summary>
        private readonly Database db = new Database(false, true);
        private readonly Transaction tr;

        public DgnRuleTests()
        {
            db.ReadDwgFile(Path.Combine(TestEnvironment.Drawings("sample.dwg"), "sample.dwg"), FileOpenMode.OpenForReadAndReadShare, false, null);
            // Reads the whole file in and releases it, so the file stays free while the tests work
            // on the copy in memory.
            db.CloseInput(true);
            tr = db.TransactionManager.StartTransaction();
        }

        private ObjectIdCollection Ids(ObjectId ownerId, params string[] names)
        {
            ObjectIdCollection ids = new ObjectIdCollection();
            DBObject owner = tr.GetObject(ownerId, OpenMode.ForRead);
            foreach (string name in names)
                ids.Add(owner is DBDictionary ? ((DBDictionary)owner).GetAt(name) : ((SymbolTable)owner)[name]);
            return ids;
        }

        private ObjectId Components
        {
            get { return ((DBDictionary)tr.GetObject(db.NamedObjectsDictionaryId, OpenMode.ForRead)).GetAt("ACAD_DGNLINESTYLECOMP"); }
        }

        [Fact]
        public void DgnLinetypeUsedOutsideAnonymousBlocksIsKept()
        {
            ObjectIdCollection linetypes = Ids(db.LinetypeTableId, "DGN-Rail", "DGN-Fence");

            // Linetypes still in use are returned to keep and taken out of the input collection,
            // which then holds only what may be purged.
            ObjectIdCollection keep = KeanStaticClass.PurgeLinetypesReferencedNotByAnonBlocks(db, tr, linetypes);

            Assert.Equal(new[] { Ids(db.LinetypeTableId, "DGN-Rail")[0] }, keep.Cast());
            Assert.Equal(new[] { Ids(db.LinetypeTableId, "DGN-Fence")[0] }, linetypes.Cast());
        }

        [Fact]
        public void StrokeComponentsOfAKeptLinetypeAreKept()
        {
            ObjectIdCollection strokes = Ids(Components, "Rail-Compound", "Rail-Symbol", "Fence-Stroke", "Fence-Symbol");

            // Strokes referenced by the kept DGN-Rail are removed from the collection, leaving
            // only Fence's two in their original order.
            KeanStaticClass.PurgeStrokesReferencedByLinetypes(tr, Ids(db.LinetypeTableId, "DGN-Rail"), strokes);

            Assert.Equal(Ids(Components, "Fence-Stroke", "Fence-Symbol").Cast(), strokes.Cast());
        }

        [Fact]
        public void SymbolComponentTakesItsAnonymousBlockWithIt()
        {
            DBObject symbol = tr.GetObject(Ids(Components, "Fence-Symbol")[0], OpenMode.ForWrite);
            // The symbol component is erased first; the call then erases the anonymous block *U2
            // it references and leaves *U1.
            symbol.Erase(true);

            KeanStaticClass.EraseReferencedAnonBlocks(tr, symbol);

            BlockTable bt = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
            Assert.False(bt.Has("*U2"));
            Assert.True(bt.Has("*U1"));
        }
    }

    internal static class IdExtensions
    {
        public static ObjectId[] Cast(this ObjectIdCollection ids)
        {
            ObjectId[] result = new ObjectId[ids.Count];
            for (int i = 0; i < ids.Count; i++)
                result[i] = ids[i];
            return result;
        }
    }
}

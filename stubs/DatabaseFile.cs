// Stand-in for AutoCAD's Database class: reads, purges and writes the stand-in's plain text drawings
// (format in stubs/README.md). It is not AutoCAD.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// Holds a drawing as a flat list of objects indexed by handle, plus a key-value header.
    /// ReadDwgFile parses a file into both. The table, dictionary and header properties look things
    /// up in them. Purge and Audit follow references written as #handle. SaveAs writes the header
    /// and the objects not erased back out.
    /// </summary>
    public sealed class Database : IDisposable
    {
        /// <summary>
        /// Records that AutoCAD never purges, as "class:name".
        /// </summary>
        private static readonly HashSet<string> neverPurged = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "AcDbLayerTableRecord:0", "AcDbLayerTableRecord:Defpoints", "AcDbLinetypeTableRecord:ByBlock",
            "AcDbLinetypeTableRecord:ByLayer", "AcDbLinetypeTableRecord:Continuous", "AcDbTextStyleTableRecord:Standard",
            "AcDbDimStyleTableRecord:Standard", "AcDbRegAppTableRecord:ACAD", "AcDbMlineStyle:Standard",
            "AcDbMLeaderStyle:Standard", "AcDbTableStyle:Standard", "AcDbPlaceHolder:Normal", "AcDbMaterial:ByBlock",
            "AcDbMaterial:ByLayer", "AcDbMaterial:Global", "AcDbScale:1:1"
        };

        private readonly List<DBObject> objects = new List<DBObject>();
        private readonly Dictionary<string, DBObject> byHandle = new Dictionary<string, DBObject>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, string> header = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Database> xrefs = new Dictionary<string, Database>(StringComparer.OrdinalIgnoreCase);
        private FileStream input;

        /// <summary>
        /// Both arguments are ignored. In AutoCAD, buildDefaultDrawing true creates the standard
        /// tables and records, while this stub leaves the database empty until ReadDwgFile fills
        /// it.
        /// </summary>
        public Database(bool buildDefaultDrawing, bool noDocument)
        {
            TransactionManager = new TransactionManager(this);
        }

        #region File

        public string OriginalFileName { get; private set; }
        public TransactionManager TransactionManager { get; private set; }
        public SecurityParameters SecurityParameters { get { return null; } }
        public ObjectContextManager ObjectContextManager { get { return new ObjectContextManager(this); } }
        public bool RetainOriginalThumbnailBitmap { get; set; }

        /// <summary>
        /// Reads a drawing; the file stays open, with the sharing the mode asks for, until CloseInput.
        /// </summary>
        public void ReadDwgFile(string fileName, FileOpenMode mode, bool allowCPConversion, string password)
        {
            // allowCPConversion and password are ignored here, whereas AutoCAD uses the password
            // to open encrypted drawings.
            if (!File.Exists(fileName))
                throw new Exception(ErrorStatus.FileNotFound);
            bool noShare = mode == FileOpenMode.OpenForReadAndWriteNoShare;
            try
            {
                input = new FileStream(fileName, FileMode.Open, noShare ? FileAccess.ReadWrite : FileAccess.Read,
                    noShare ? FileShare.None : mode == FileOpenMode.OpenForReadAndReadShare ? FileShare.Read : FileShare.ReadWrite);
            }
            catch (UnauthorizedAccessException)
            {
                throw new Exception(ErrorStatus.FileAccessErr);
            }
            catch (IOException)
            {
                throw new Exception(ErrorStatus.FileSharingViolation);
            }
            try
            {
                using (StreamReader reader = new StreamReader(input, Encoding.UTF8, true, 4096, true))
                    Load(reader.ReadToEnd());
            }
            catch
            {
                CloseInput(true);
                throw;
            }
            OriginalFileName = Path.GetFullPath(fileName);
        }

        private void Load(string text)
        {
            string[] lines = text.Replace("\r", "").Split('\n');
            if (!Regex.IsMatch(lines[0].Trim(), "^AC[0-9]{4}$"))
                throw new Exception(ErrorStatus.BadDwgHeader);
            List<string[]> rows = new List<string[]>();
            foreach (string line in lines.Skip(1).Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith(";")))
            {
                int eq = line.IndexOf('=');
                if (line.Contains("|"))
                    rows.Add(line.Split(new[] { '|' }, 5).Select(f => f.Trim()).ToArray());
                else if (eq > 0)
                    header[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                else
                    throw new Exception(ErrorStatus.BadDwgHeader);
            }
            Dictionary<string, string> classes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string[] row in rows)
            {
                if (row.Length < 4 || classes.ContainsKey(row[0]))
                    throw new Exception(ErrorStatus.BadDwgHeader);
                classes[row[0]] = row[1];
            }
            foreach (string[] row in rows)
            {
                string ownerClass;
                classes.TryGetValue(row[2], out ownerClass);
                DBObject o = Create(row[1], ownerClass);
                o.Init(this, row);
                objects.Add(o);
                byHandle[o.handle] = o;
            }
        }

        private static DBObject Create(string cls, string ownerClass)
        {
            switch (cls)
            {
                case "AcDbDictionary": return new DBDictionary();
                case "AcDbBlockTable": return new BlockTable();
                case "AcDbLayerTable": return new LayerTable();
                case "AcDbLinetypeTable": return new LinetypeTable();
                case "AcDbTextStyleTable": return new TextStyleTable();
                case "AcDbViewportTable": return new ViewportTable();
                case "AcDbBlockTableRecord": return new BlockTableRecord();
                case "AcDbLayerTableRecord": return new LayerTableRecord();
                case "AcDbTextStyleTableRecord": return new TextStyleTableRecord();
                case "AcDbViewportTableRecord": return new ViewportTableRecord();
                case "AcDbXrecord": return new Xrecord();
                case "AcDbVisualStyle": return new DBVisualStyle();
            }
            if (cls.StartsWith("AcDbLS"))
                return new Xrecord();
            if (cls.EndsWith("TableRecord"))
                return new SymbolTableRecord();
            if (cls.EndsWith("Table"))
                return new SymbolTable();
            return ownerClass == "AcDbBlockTableRecord" ? new Entity() : new DBObject();
        }

        /// <summary>
        /// closeFile is ignored, so the file is closed in every case. In AutoCAD, false reads the
        /// drawing fully into memory but leaves the file open.
        /// </summary>
        public void CloseInput(bool closeFile)
        {
            if (input != null)
                input.Dispose();
            input = null;
        }

        /// <summary>
        /// Writes the version code, the header and every object that is not erased.
        /// </summary>
        public void SaveAs(string fileName, bool bBakAndRename, DwgVersion version, SecurityParameters security)
        {
            // bBakAndRename and security are ignored, and the text is written straight over
            // fileName. AutoCAD with bBakAndRename true keeps the previous file as a .bak.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(version == DwgVersion.AC1800 ? "AC1018" : version == DwgVersion.Current ? "AC1032" : version.ToString());
            foreach (KeyValuePair<string, string> h in header)
                sb.AppendLine(h.Key + "=" + h.Value);
            foreach (DBObject o in objects.Where(o => !o.IsErased))
                sb.AppendLine(o.ToLine());
            try
            {
                File.WriteAllText(fileName, sb.ToString());
            }
            catch (UnauthorizedAccessException)
            {
                throw new Exception(ErrorStatus.FileAccessErr);
            }
            catch (IOException)
            {
                throw new Exception(ErrorStatus.FileSharingViolation);
            }
        }

        /// <summary>
        /// Only lets go of the file: the objects stay usable, so a document's database survives it.
        /// </summary>
        public void Dispose()
        {
            CloseInput(true);
        }

        #endregion

        #region Objects

        internal ObjectId Find(string handle)
        {
            DBObject o;
            return byHandle.TryGetValue(handle, out o) ? o.ObjectId : ObjectId.Null;
        }

        private static bool IsLive(ObjectId id)
        {
            return id.IsValid && !id.IsErased;
        }

        internal IEnumerable<DBObject> Children(DBObject parent)
        {
            return objects.Where(o => !o.IsErased && string.Equals(o.owner, parent.handle, StringComparison.OrdinalIgnoreCase));
        }

        private ObjectId Root(string cls)
        {
            return new ObjectId(objects.FirstOrDefault(o => !o.IsErased && o.owner == "0" && o.className == cls));
        }

        internal ObjectId NodEntry(string key)
        {
            DBObject nod = NamedObjectsDictionaryId.obj;
            return new ObjectId(nod == null ? null : Children(nod).FirstOrDefault(c => c.name == key));
        }

        public ObjectId NamedObjectsDictionaryId { get { return Root("AcDbDictionary"); } }
        public ObjectId BlockTableId { get { return Root("AcDbBlockTable"); } }
        public ObjectId LayerTableId { get { return Root("AcDbLayerTable"); } }
        public ObjectId LinetypeTableId { get { return Root("AcDbLinetypeTable"); } }
        public ObjectId TextStyleTableId { get { return Root("AcDbTextStyleTable"); } }
        public ObjectId DimStyleTableId { get { return Root("AcDbDimStyleTable"); } }
        public ObjectId RegAppTableId { get { return Root("AcDbRegAppTable"); } }
        public ObjectId ViewportTableId { get { return Root("AcDbViewportTable"); } }
        public ObjectId GroupDictionaryId { get { return NodEntry("ACAD_GROUP"); } }
        public ObjectId MLStyleDictionaryId { get { return NodEntry("ACAD_MLINESTYLE"); } }
        public ObjectId MLeaderStyleDictionaryId { get { return NodEntry("ACAD_MLEADERSTYLE"); } }
        public ObjectId TableStyleDictionaryId { get { return NodEntry("ACAD_TABLESTYLE"); } }
        public ObjectId PlotStyleNameDictionaryId { get { return NodEntry("ACAD_PLOTSTYLENAME"); } }
        public ObjectId MaterialDictionaryId { get { return NodEntry("ACAD_MATERIAL"); } }
        public ObjectId VisualStyleDictionaryId { get { return NodEntry("ACAD_VISUALSTYLE"); } }

        /// <summary>
        /// Takes out of ids every object that the header or a live object outside ids refers to,
        /// and the records that are never purged.
        /// </summary>
        public void Purge(ObjectIdCollection ids)
        {
            HashSet<DBObject> set = new HashSet<DBObject>(ids.Cast<ObjectId>().Select(i => i.obj));
            HashSet<string> used = new HashSet<string>(header.Values.Where(v => v.StartsWith("#")).Select(v => v.Substring(1)), StringComparer.OrdinalIgnoreCase);
            foreach (DBObject o in objects.Where(o => !o.IsErased && !set.Contains(o)))
                used.UnionWith(o.RefHandles);
            foreach (ObjectId id in ids)
            {
                DBObject o = id.obj;
                if (o == null || used.Contains(o.handle) || neverPurged.Contains(o.className + ":" + o.name) || o.name.Contains("|")
                    || (o is BlockTableRecord && ((BlockTableRecord)o).IsLayout))
                    ids.Remove(id);
            }
        }

        /// <summary>
        /// With fixErrors, drops every reference to an object that is missing or erased.
        /// </summary>
        public void Audit(bool fixErrors, bool echo)
        {
            foreach (DBObject o in objects.Where(o => !o.IsErased))
            {
                List<KeyValuePair<string, string>> bad = o.props.Where(p => p.Value.StartsWith("#") && !IsLive(Find(p.Value.Substring(1)))).ToList();
                if (fixErrors)
                    o.props.RemoveAll(bad.Contains);
                if (echo && bad.Count > 0)
                    Console.WriteLine("[audit] {0}: {1} bad reference(s)", o.handle, bad.Count);
            }
        }

        #endregion

        #region Xrefs

        public void ResolveXrefs(bool useThreadEngine, bool doNewOnly)
        {
            // useThreadEngine and doNewOnly are ignored. The call only loads and caches the xref
            // drawings by walking the graph, and unlike AutoCAD it adds no xref-dependent symbols
            // to this database.
            GetHostDwgXrefGraph(false);
        }

        /// <summary>
        /// Node 0 is this drawing; then each xref block's drawing, and the xrefs inside those as nested.
        /// </summary>
        public XrefGraph GetHostDwgXrefGraph(bool includeGhosts)
        {
            XrefGraph graph = new XrefGraph();
            graph.nodes.Add(new XrefGraphNode(Path.GetFileNameWithoutExtension(OriginalFileName ?? ""), this, XrefStatus.NotAnXref, false));
            AddXrefNodes(graph, this, false, new HashSet<string>(StringComparer.OrdinalIgnoreCase) { OriginalFileName ?? "" });
            return graph;
        }

        private static void AddXrefNodes(XrefGraph graph, Database host, bool nested, HashSet<string> seen)
        {
            foreach (BlockTableRecord btr in host.objects.OfType<BlockTableRecord>().Where(b => !b.IsErased && b.IsFromExternalReference))
            {
                Database xdb = host.LoadXref(btr.PathName);
                graph.nodes.Add(new XrefGraphNode(btr.Name, xdb, xdb == null ? XrefStatus.FileNotFound : XrefStatus.Resolved, nested));
                if (xdb != null && seen.Add(xdb.OriginalFileName))
                    AddXrefNodes(graph, xdb, true, seen);
            }
        }

        private Database LoadXref(string pathName)
        {
            string path = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(OriginalFileName ?? "") ?? "", pathName));
            Database xdb;
            if (!xrefs.TryGetValue(path, out xdb))
            {
                xdb = new Database(false, true);
                try
                {
                    xdb.ReadDwgFile(path, FileOpenMode.OpenForReadAndAllShare, false, null);
                    xdb.CloseInput(true);
                }
                catch (Exception)
                {
                    xdb = null;
                }
                xrefs[path] = xdb;
            }
            return xdb;
        }

        #endregion

        #region Header values

        internal static Point3d ParsePoint(string text)
        {
            double[] v = text.Split(',').Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
            return new Point3d(v[0], v[1], v.Length > 2 ? v[2] : 0);
        }

        private string Get(string key, string def)
        {
            string v;
            return header.TryGetValue(key, out v) ? v : def;
        }

        private void Set(string key, object value)
        {
            header[key] = Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private double GetDouble(string key, double def)
        {
            return double.Parse(Get(key, def.ToString(CultureInfo.InvariantCulture)), CultureInfo.InvariantCulture);
        }

        private int GetInt(string key, int def)
        {
            return int.Parse(Get(key, def.ToString(CultureInfo.InvariantCulture)), CultureInfo.InvariantCulture);
        }

        private void SetPoint(string key, Point3d p)
        {
            Set(key, p.ToString());
        }

        public int Indexctl { get { return GetInt("INDEXCTL", 0); } set { Set("INDEXCTL", value); } }
        public bool TileMode { get { return GetInt("TILEMODE", 1) != 0; } set { Set("TILEMODE", value ? 1 : 0); } }
        public UnitsValue Insunits { get { return (UnitsValue)GetInt("INSUNITS", 0); } set { Set("INSUNITS", (int)value); } }
        public double Ltscale { get { return GetDouble("LTSCALE", 1); } set { Set("LTSCALE", value); } }
        public double Textsize { get { return GetDouble("TEXTSIZE", 2.5); } set { Set("TEXTSIZE", value); } }
        public double Filletrad { get { return GetDouble("FILLETRAD", 0); } set { Set("FILLETRAD", value); } }
        public int Pdmode { get { return GetInt("PDMODE", 0); } set { Set("PDMODE", value); } }
        public bool Orthomode { get { return GetInt("ORTHOMODE", 0) != 0; } set { Set("ORTHOMODE", value ? 1 : 0); } }
        public Point3d Extmin { get { return ParsePoint(Get("EXTMIN", "0,0,0")); } set { SetPoint("EXTMIN", value); } }
        public Point3d Extmax { get { return ParsePoint(Get("EXTMAX", "0,0,0")); } set { SetPoint("EXTMAX", value); } }
        public Point3d Pextmin { get { return ParsePoint(Get("PEXTMIN", "0,0,0")); } set { SetPoint("PEXTMIN", value); } }
        public Point3d Pextmax { get { return ParsePoint(Get("PEXTMAX", "0,0,0")); } set { SetPoint("PEXTMAX", value); } }

        public ObjectId Clayer
        {
            get { string v = Get("CLAYER", ""); return v.StartsWith("#") ? Find(v.Substring(1)) : LayerZero; }
            set { Set("CLAYER", "#" + value.obj.handle); }
        }

        public ObjectId LayerZero
        {
            get
            {
                DBObject table = LayerTableId.obj;
                return new ObjectId(table == null ? null : Children(table).FirstOrDefault(c => c.name == "0"));
            }
        }

        #endregion
    }
}

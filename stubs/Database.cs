// Stand-in for AutoCAD's Autodesk.AutoCAD.DatabaseServices namespace: only the members the plug-in
// calls. It is not AutoCAD: a drawing is a plain UTF-8 text file (format in stubs/README.md) that
// this stand-in reads, changes and writes for real.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.DatabaseServices
{
    #region Enums and small types

    /// <summary>
    /// Imitates the AutoCAD database types over a drawing held as text. Each object is one parsed
    /// line with a handle, a class, an owner and properties, and an ObjectId simply wraps a
    /// reference to that object. Tables, dictionaries and blocks find their entries by asking the
    /// database for the objects they own. A property whose value starts with '#' is looked up by
    /// handle. A transaction hands back the object itself, so every change is made in place at
    /// once.
    /// </summary>
    public enum OpenMode { ForRead, ForWrite, ForNotify }

    public enum FileOpenMode { OpenForReadAndReadShare, OpenForReadAndWriteNoShare, OpenForReadAndAllShare }

    public enum DwgVersion { AC1015 = 23, AC1800 = 25, AC1021 = 27, AC1024 = 29, AC1027 = 31, AC1032 = 33, Current = 33 }

    public enum UnitsValue
    {
        Undefined, Inches, Feet, Miles, Millimeters, Centimeters, Meters, Kilometers, Microinches, Mils, Yards,
        Angstroms, Nanometers, Microns, Decimeters, Dekameters, Hectometers, Gigameters, Astronomical, LightYears, Parsecs
    }

    public enum XrefStatus { NotAnXref, Resolved, FileNotFound }

    public enum DxfCode { HardPointerId = 340 }

    public class SecurityParameters
    {
    }

    public class RXClass
    {
        internal RXClass(string name)
        {
            Name = name;
            // The DXF name is the class name without its AcDb prefix, upper-cased, so
            // AcDbBlockReference gives BLOCKREFERENCE, whereas AutoCAD names that class INSERT.
            DxfName = name.StartsWith("AcDb") ? name.Substring(4).ToUpperInvariant() : name.ToUpperInvariant();
        }

        public string Name { get; private set; }
        public string DxfName { get; private set; }
    }

    public struct TypedValue
    {
        public TypedValue(int typeCode, object value)
        {
            TypeCode = (short)typeCode;
            Value = value;
        }

        public short TypeCode { get; }
        public object Value { get; }
    }

    public class ResultBuffer : IEnumerable, IDisposable
    {
        private readonly List<TypedValue> values;

        public ResultBuffer(params TypedValue[] values)
        {
            this.values = new List<TypedValue>(values);
        }

        public TypedValue[] AsArray()
        {
            return values.ToArray();
        }

        public IEnumerator GetEnumerator()
        {
            return values.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    public struct Extents3d
    {
        public Extents3d(Point3d min, Point3d max)
        {
            MinPoint = min;
            MaxPoint = max;
        }

        public Point3d MinPoint { get; private set; }
        public Point3d MaxPoint { get; private set; }

        /// <summary>
        /// Transforms the eight corners and takes their bounds.
        /// </summary>
        public void TransformBy(Matrix3d m)
        {
            Point3d a = MinPoint, b = MaxPoint;
            Point3d[] corners = (from x in new[] { a.X, b.X } from y in new[] { a.Y, b.Y } from z in new[] { a.Z, b.Z }
                                 select new Point3d(x, y, z).TransformBy(m)).ToArray();
            MinPoint = new Point3d(corners.Min(p => p.X), corners.Min(p => p.Y), corners.Min(p => p.Z));
            MaxPoint = new Point3d(corners.Max(p => p.X), corners.Max(p => p.Y), corners.Max(p => p.Z));
        }
    }

    #endregion

    #region Ids

    public struct ObjectId : IEquatable<ObjectId>
    {
        public static readonly ObjectId Null = new ObjectId();

        internal readonly DBObject obj;

        internal ObjectId(DBObject o)
        {
            obj = o;
        }

        /// <summary>
        /// Finds the object that a context's unique identifier names.
        /// </summary>
        public ObjectId(IntPtr oldId)
        {
            obj = DBObject.FromPtr(oldId);
        }

        public bool IsNull { get { return obj == null; } }
        public bool IsValid { get { return obj != null; } }
        public bool IsErased { get { return obj != null && obj.IsErased; } }
        public RXClass ObjectClass { get { return obj == null ? null : obj.GetRXClass(); } }
        public Database Database { get { return obj == null ? null : obj.Database; } }

        public bool Equals(ObjectId other)
        {
            return ReferenceEquals(obj, other.obj);
        }

        public override bool Equals(object other)
        {
            return other is ObjectId && Equals((ObjectId)other);
        }

        public override int GetHashCode()
        {
            return obj == null ? 0 : obj.GetHashCode();
        }

        public static bool operator ==(ObjectId a, ObjectId b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(ObjectId a, ObjectId b)
        {
            return !a.Equals(b);
        }

        public override string ToString()
        {
            return obj == null ? "(0)" : "(" + obj.handle + ")";
        }
    }

    public class ObjectIdCollection : IEnumerable
    {
        private readonly List<ObjectId> ids = new List<ObjectId>();

        public int Count { get { return ids.Count; } }

        public ObjectId this[int index] { get { return ids[index]; } }

        public int Add(ObjectId id)
        {
            ids.Add(id);
            return ids.Count - 1;
        }

        public void Remove(ObjectId id)
        {
            ids.Remove(id);
        }

        public bool Contains(ObjectId id)
        {
            return ids.Contains(id);
        }

        public IEnumerator GetEnumerator()
        {
            return ids.ToList().GetEnumerator();
        }
    }

    #endregion

    #region Objects

    /// <summary>
    /// One line of the drawing file: handle, class, owner, name or key, and key=value properties
    /// where a value starting with '#' refers to the object with that handle.
    /// </summary>
    public class DBObject : IDisposable
    {
        private static long lastPtr;
        private static readonly Dictionary<IntPtr, DBObject> byPtr = new Dictionary<IntPtr, DBObject>();

        internal Database db;
        internal string handle;
        internal string className;
        internal string owner;
        internal string name;
        internal List<KeyValuePair<string, string>> props;
        internal IntPtr ptr;
        private bool erased;

        internal void Init(Database database, string[] fields)
        {
            db = database;
            handle = fields[0];
            className = fields[1];
            owner = fields[2];
            name = fields[3];
            props = new List<KeyValuePair<string, string>>();
            foreach (string p in (fields.Length > 4 ? fields[4] : "").Split(';').Select(s => s.Trim()).Where(s => s.Length > 0))
            {
                int eq = p.IndexOf('=');
                props.Add(eq < 0 ? new KeyValuePair<string, string>(p, "") : new KeyValuePair<string, string>(p.Substring(0, eq).Trim(), p.Substring(eq + 1).Trim()));
            }
            lock (byPtr)
            {
                ptr = new IntPtr(++lastPtr);
                byPtr[ptr] = this;
            }
        }

        internal static DBObject FromPtr(IntPtr p)
        {
            lock (byPtr)
            {
                DBObject o;
                return byPtr.TryGetValue(p, out o) ? o : null;
            }
        }

        internal string Get(string key)
        {
            return props.Where(p => string.Equals(p.Key, key, StringComparison.OrdinalIgnoreCase)).Select(p => p.Value).FirstOrDefault();
        }

        internal void Set(string key, string value)
        {
            props.RemoveAll(p => string.Equals(p.Key, key, StringComparison.OrdinalIgnoreCase));
            props.Add(new KeyValuePair<string, string>(key, value));
        }

        internal double GetDouble(string key, double def)
        {
            string v = Get(key);
            return v == null ? def : double.Parse(v, CultureInfo.InvariantCulture);
        }

        internal ObjectId GetRef(string key)
        {
            string v = Get(key);
            return v != null && v.StartsWith("#") ? db.Find(v.Substring(1)) : ObjectId.Null;
        }

        internal IEnumerable<string> RefHandles
        {
            get { return props.Where(p => p.Value.StartsWith("#")).Select(p => p.Value.Substring(1)); }
        }

        internal string ToLine()
        {
            return string.Join(" | ", handle, className, owner, name, string.Join("; ", props.Select(p => p.Key + "=" + p.Value)));
        }

        public ObjectId ObjectId { get { return new ObjectId(this); } }
        public Database Database { get { return db; } }
        public bool IsErased { get { return erased; } }
        public bool IsAProxy { get { return className.StartsWith("AcDbProxy"); } }

        /// <summary>
        /// The dictionary this object owns that has no key.
        /// </summary>
        public ObjectId ExtensionDictionary
        {
            get { return new ObjectId(db.Children(this).FirstOrDefault(c => c is DBDictionary && c.name.Length == 0)); }
        }

        public RXClass GetRXClass()
        {
            return new RXClass(className);
        }

        /// <summary>
        /// Erasing an owner erases what it owns, as a block definition takes its entities with it.
        /// </summary>
        public void Erase(bool erasing)
        {
            if (erasing)
                foreach (DBObject child in db.Children(this).ToList())
                    child.Erase(true);
            erased = erasing;
        }

        /// <summary>
        /// Empty here, since nothing stops an object from being changed in this stub; in AutoCAD it
        /// turns an object opened for read into one opened for write.
        /// </summary>
        public void UpgradeOpen()
        {
        }

        public void Dispose()
        {
        }
    }

    public struct DBDictionaryEntry
    {
        public DBDictionaryEntry(string key, ObjectId value)
        {
            Key = key;
            Value = value;
        }

        public string Key { get; }
        public ObjectId Value { get; }
    }

    public class DBDictionary : DBObject, IEnumerable
    {
        private IEnumerable<DBObject> Entries { get { return db.Children(this).Where(c => c.name.Length > 0); } }

        public int Count { get { return Entries.Count(); } }

        public object this[string key] { get { return GetAt(key); } }

        public bool Contains(string key)
        {
            // Keys match case-sensitively here, unlike AutoCAD, whose dictionary lookups ignore
            // case.
            return Entries.Any(c => c.name == key);
        }

        public ObjectId GetAt(string key)
        {
            DBObject o = Entries.FirstOrDefault(c => c.name == key);
            if (o == null)
                throw new Exception(ErrorStatus.KeyNotFound);
            return o.ObjectId;
        }

        /// <summary>
        /// Takes the entry out of the dictionary; the object itself is not erased.
        /// </summary>
        public void Remove(ObjectId id)
        {
            if (id.obj != null && id.obj.owner == handle)
                id.obj.owner = "0";
        }

        public IEnumerator GetEnumerator()
        {
            return Entries.Select(c => new DBDictionaryEntry(c.name, c.ObjectId)).ToList().GetEnumerator();
        }
    }

    public class SymbolTable : DBObject, IEnumerable
    {
        public bool Has(string key)
        {
            return db.Children(this).Any(c => string.Equals(c.name, key, StringComparison.OrdinalIgnoreCase));
        }

        public ObjectId this[string key]
        {
            get
            {
                DBObject o = db.Children(this).FirstOrDefault(c => string.Equals(c.name, key, StringComparison.OrdinalIgnoreCase));
                if (o == null)
                    throw new Exception(ErrorStatus.KeyNotFound);
                return o.ObjectId;
            }
        }

        public IEnumerator GetEnumerator()
        {
            return db.Children(this).Select(c => c.ObjectId).ToList().GetEnumerator();
        }
    }

    public class BlockTable : SymbolTable { }
    public class LayerTable : SymbolTable { }
    public class LinetypeTable : SymbolTable { }
    public class TextStyleTable : SymbolTable { }
    public class ViewportTable : SymbolTable { }

    public class SymbolTableRecord : DBObject
    {
        public string Name { get { return name; } }
    }

    /// <summary>
    /// A block definition: it owns its entities. Property xref=path makes it an external reference.
    /// </summary>
    public class BlockTableRecord : SymbolTableRecord, IEnumerable
    {
        public bool IsLayout
        {
            // A block counts as a layout by its name alone, whereas AutoCAD goes by whether a
            // layout is attached to the block.
            get { return name.StartsWith("*Model_Space", StringComparison.OrdinalIgnoreCase) || name.StartsWith("*Paper_Space", StringComparison.OrdinalIgnoreCase); }
        }

        public bool IsAnonymous { get { return name.StartsWith("*") && !IsLayout; } }
        public bool IsFromExternalReference { get { return Get("xref") != null; } }
        public string PathName { get { return Get("xref"); } }

        public IEnumerator GetEnumerator()
        {
            return db.Children(this).Where(c => c is Entity).Select(c => c.ObjectId).ToList().GetEnumerator();
        }
    }

    public class LayerTableRecord : SymbolTableRecord
    {
        public ObjectId LinetypeObjectId { get { return GetRef("linetype"); } }
    }

    public class TextStyleTableRecord : SymbolTableRecord
    {
        public bool IsShapeFile { get { return Get("shape") == "1"; } }
    }

    public class ViewportTableRecord : SymbolTableRecord
    {
        public double ViewTwist { get { return GetDouble("twist", 0); } }
        public Vector3d ViewDirection { get { Point3d p = Database.ParsePoint(Get("direction") ?? "0,0,1"); return p - Point3d.Origin; } }
        public Point3d Target { get { return Database.ParsePoint(Get("target") ?? "0,0,0"); } }

        public Point2d CenterPoint
        {
            get { Point3d p = Database.ParsePoint((Get("center") ?? "0,0") + ",0"); return new Point2d(p.X, p.Y); }
            set { Set("center", string.Format(CultureInfo.InvariantCulture, "{0},{1}", value.X, value.Y)); }
        }

        public double Width
        {
            get { return GetDouble("width", 1); }
            set { Set("width", value.ToString(CultureInfo.InvariantCulture)); }
        }

        public double Height
        {
            get { return GetDouble("height", 1); }
            set { Set("height", value.ToString(CultureInfo.InvariantCulture)); }
        }
    }

    /// <summary>
    /// Any object owned by a block definition.
    /// </summary>
    public class Entity : DBObject
    {
        public ObjectId LayerId { get { return GetRef("layer"); } }
        public ObjectId LinetypeId { get { return GetRef("linetype"); } }
    }

    /// <summary>
    /// Xrecords, and the DGN line style objects (classes AcDbLS...), whose Data lists the objects
    /// they refer to.
    /// </summary>
    public class Xrecord : DBObject
    {
        public ResultBuffer Data
        {
            // Only the '#' references of the line come back, each as a hard pointer, so an Xrecord
            // here carries no other data, unlike AutoCAD, where it holds any typed values.
            get { return new ResultBuffer(RefHandles.Select(h => new TypedValue((int)DxfCode.HardPointerId, db.Find(h))).ToArray()); }
        }
    }

    public class DBVisualStyle : DBObject
    {
        public bool InternalUseOnly { get { return Get("internal") == "1"; } }
    }

    public abstract class UnderlayDefinition : DBObject
    {
        public static string GetDictionaryKey(Type underlayDefinitionType)
        {
            if (underlayDefinitionType == typeof(PdfDefinition))
                return "ACAD_PDFDEFINITIONS";
            return underlayDefinitionType == typeof(DwfDefinition) ? "ACAD_DWFDEFINITIONS" : "ACAD_DGNDEFINITIONS";
        }
    }

    public class PdfDefinition : UnderlayDefinition { }
    public class DwfDefinition : UnderlayDefinition { }
    public class DgnDefinition : UnderlayDefinition { }

    #endregion

    #region Annotation scales

    public class ObjectContextManager
    {
        private readonly Database db;

        internal ObjectContextManager(Database database)
        {
            db = database;
        }

        /// <summary>
        /// The annotation scales are the AcDbScale entries of the ACAD_SCALELIST dictionary.
        /// </summary>
        public ObjectContextCollection GetContextCollection(string collectionName)
        {
            return collectionName == "ACDB_ANNOTATIONSCALES" ? new ObjectContextCollection(db, db.NodEntry("ACAD_SCALELIST")) : null;
        }
    }

    public class ObjectContextCollection : IEnumerable
    {
        private readonly List<ObjectContext> contexts;

        internal ObjectContextCollection(Database db, ObjectId scaleList)
        {
            contexts = scaleList.IsNull ? new List<ObjectContext>() :
                db.Children(scaleList.obj).Where(c => c.className == "AcDbScale").Select(c => (ObjectContext)new AnnotationScale(c)).ToList();
        }

        public IEnumerator GetEnumerator()
        {
            return contexts.GetEnumerator();
        }
    }

    public class ObjectContext
    {
        private readonly DBObject obj;

        internal ObjectContext(DBObject o)
        {
            obj = o;
        }

        public string Name { get { return obj.name; } }
        public IntPtr UniqueIdentifier { get { return obj.ptr; } }
    }

    public class AnnotationScale : ObjectContext
    {
        internal AnnotationScale(DBObject o) : base(o)
        {
        }
    }

    #endregion

    #region Transactions and xrefs

    public class TransactionManager
    {
        private readonly Database db;

        internal TransactionManager(Database database)
        {
            db = database;
        }

        public Transaction StartTransaction()
        {
            return new Transaction();
        }
    }

    /// <summary>
    /// Opens objects; the stand-in changes them in place, so Commit has nothing left to do.
    /// </summary>
    public class Transaction : IDisposable
    {
        public DBObject GetObject(ObjectId id, OpenMode mode)
        {
            return GetObject(id, mode, false);
        }

        /// <summary>
        /// The open mode is ignored: an object opened ForRead can still be changed, whereas AutoCAD
        /// throws eNotOpenForWrite when an object opened for read is modified.
        /// </summary>
        public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased)
        {
            if (id.obj == null)
                throw new Exception(ErrorStatus.NullObjectId);
            if (id.obj.IsErased && !openErased)
                throw new Exception(ErrorStatus.WasErased);
            return id.obj;
        }

        public void Commit()
        {
        }

        /// <summary>
        /// Empty here, so changes stay even without Commit, unlike AutoCAD, where disposing an
        /// uncommitted transaction aborts it and undoes its changes.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class XrefGraphNode
    {
        internal XrefGraphNode(string name, Database db, XrefStatus status, bool nested)
        {
            Name = name;
            Database = db;
            XrefStatus = status;
            IsNested = nested;
        }

        public string Name { get; private set; }
        public Database Database { get; private set; }
        public XrefStatus XrefStatus { get; private set; }
        public bool IsNested { get; private set; }
    }

    public class XrefGraph
    {
        internal readonly List<XrefGraphNode> nodes = new List<XrefGraphNode>();

        public int NumNodes { get { return nodes.Count; } }

        public XrefGraphNode GetXrefNode(int index)
        {
            return nodes[index];
        }
    }

    #endregion
}

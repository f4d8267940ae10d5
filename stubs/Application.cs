// Stand-in for AutoCAD's application services, editor, status bar and info center: only the members
// the plug-in calls, shown plainly on standard output. It is not AutoCAD; see stubs/README.md.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;

namespace Autodesk.AutoCAD.ApplicationServices.Core
{
    /// <summary>
    /// Imitates AutoCAD's application layer on the console. One shared document collection opens a
    /// drawing, makes it the active document and raises DocumentCreated. The profile lives in an
    /// XML file that is saved on every write. The editor, the status bar tray and the info center
    /// balloon print lines to standard output.
    /// </summary>
    public static class Application
    {
        private static readonly DocumentCollection documents = new DocumentCollection();

        public static DocumentCollection DocumentManager { get { return documents; } }

        /// <summary>
        /// The stand-in answers as AutoCAD 2024 (release 24.3).
        /// </summary>
        public static Version Version { get { return new Version(24, 3); } }

        public static object GetSystemVariable(string name)
        {
            Document doc = documents.MdiActiveDocument;
            if (name.ToUpperInvariant() == "DWGNAME")
                return doc == null ? "Drawing1.dwg" : Path.GetFileName(doc.Name);
            // Every name but DWGNAME throws NotImplementedYet here, whereas AutoCAD returns the
            // value of any system variable it knows.
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
    }
}

namespace Autodesk.AutoCAD.ApplicationServices
{
    public static class Application
    {
        private static readonly Windows.StatusBar statusBar = new Windows.StatusBar();

        public static DocumentCollection DocumentManager { get { return Core.Application.DocumentManager; } }
        public static Windows.StatusBar StatusBar { get { return statusBar; } }
        public static UserConfigurationManager UserConfigurationManager { get { return new UserConfigurationManager(); } }

        public static object GetSystemVariable(string name)
        {
            return Core.Application.GetSystemVariable(name);
        }

        public static DialogResult ShowModalDialog(Form formToShow)
        {
            // The form is shown with no owner window, whereas AutoCAD shows it as a child of its
            // main window.
            return formToShow.ShowDialog();
        }

        /// <summary>
        /// Showing the text window prints a line, as the stand-in's command line is standard output.
        /// </summary>
        public static bool DisplayTextScreen
        {
            // The getter always gives false here, whatever was set, unlike AutoCAD, which reports
            // whether the text window is shown.
            get { return false; }
            set
            {
                if (value)
                    Console.WriteLine("[text window shown]");
            }
        }
    }

    public delegate void DocumentCollectionEventHandler(object sender, DocumentCollectionEventArgs e);

    public class DocumentCollectionEventArgs : EventArgs
    {
        internal DocumentCollectionEventArgs(Document doc)
        {
            Document = doc;
        }

        public Document Document { get; private set; }
    }

    public class DocumentCollection
    {
        private readonly List<Document> documents = new List<Document>();

        public event DocumentCollectionEventHandler DocumentCreated;

        public Document MdiActiveDocument { get; private set; }

        /// <summary>
        /// Opens a drawing as AutoCAD does when the user opens one: it becomes the active document,
        /// then DocumentCreated is raised.
        /// </summary>
        public Document Open(string fileName)
        {
            Database db = new Database(false, false);
            db.ReadDwgFile(fileName, FileOpenMode.OpenForReadAndAllShare, false, null);
            db.CloseInput(true);
            Document doc = new Document(db);
            documents.Add(doc);
            MdiActiveDocument = doc;
            if (DocumentCreated != null)
                DocumentCreated(this, new DocumentCollectionEventArgs(doc));
            return doc;
        }
    }

    public class Document
    {
        internal Document(Database db)
        {
            Database = db;
            Editor = new Editor();
        }

        public Database Database { get; private set; }
        public Editor Editor { get; private set; }
        public string Name { get { return Database.OriginalFileName; } }
    }

    /// <summary>
    /// The current profile, kept in an XML file: the file ACAD_STANDIN_PROFILE names, else
    /// AutoCADStandIn/Profile.xml under the user's application data.
    /// </summary>
    public class UserConfigurationManager
    {
        internal static string ProfilePath
        {
            get
            {
                return Environment.GetEnvironmentVariable("ACAD_STANDIN_PROFILE") ??
                    Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "AutoCADStandIn", "Profile.xml");
            }
        }

        public IConfigurationSection OpenCurrentProfile()
        {
            XDocument doc = File.Exists(ProfilePath) ? XDocument.Load(ProfilePath) : new XDocument(new XElement("Profile"));
            return new IConfigurationSection(doc, doc.Root);
        }
    }

    /// <summary>
    /// A section of the profile; every write is saved to the profile file at once.
    /// </summary>
    public class IConfigurationSection : IDisposable
    {
        private readonly XDocument doc;
        private readonly XElement element;

        internal IConfigurationSection(XDocument doc, XElement element)
        {
            this.doc = doc;
            this.element = element;
        }

        private XElement Find(string kind, string name)
        {
            return element.Elements(kind).FirstOrDefault(e => (string)e.Attribute("name") == name);
        }

        public bool ContainsSubsection(string name)
        {
            return Find("Section", name) != null;
        }

        public IConfigurationSection OpenSubsection(string name)
        {
            return new IConfigurationSection(doc, Find("Section", name));
        }

        public IConfigurationSection CreateSubsection(string name)
        {
            if (!ContainsSubsection(name))
                element.Add(new XElement("Section", new XAttribute("name", name)));
            return OpenSubsection(name);
        }

        public object ReadProperty(string name, object defaultValue)
        {
            XElement p = Find("Property", name);
            return p == null ? defaultValue : (string)p.Attribute("value");
        }

        public void WriteProperty(string name, object value)
        {
            XElement p = Find("Property", name);
            if (p == null)
                element.Add(p = new XElement("Property", new XAttribute("name", name)));
            p.SetAttributeValue("value", Convert.ToString(value));
            Directory.CreateDirectory(Path.GetDirectoryName(UserConfigurationManager.ProfilePath));
            doc.Save(UserConfigurationManager.ProfilePath);
        }

        public void Dispose()
        {
        }
    }
}

namespace Autodesk.AutoCAD.EditorInput
{
    /// <summary>
    /// The command line is standard output.
    /// </summary>
    public class Editor
    {
        public void WriteMessage(string message)
        {
            Console.Write(message);
        }
    }
}

namespace Autodesk.AutoCAD.Windows
{
    public class StatusBarMouseDownEventArgs : EventArgs
    {
    }

    public delegate void StatusBarMouseDownEventHandler(object sender, StatusBarMouseDownEventArgs e);

    public class TrayItemBubbleWindow
    {
        public string Title { get; set; }
        public string Text { get; set; }
    }

    public class TrayItem
    {
        public string ToolTipText { get; set; }
        public System.Drawing.Icon Icon { get; set; }
        public bool Visible { get; set; }

        public event StatusBarMouseDownEventHandler MouseDown;

        public void ShowBubbleWindow(TrayItemBubbleWindow bubble)
        {
            Console.WriteLine("[status bar bubble] {0}: {1}", bubble.Title, bubble.Text);
        }

        /// <summary>
        /// What a user's click on the tray item does; the host example calls it for CLICK-TRAY.
        /// </summary>
        public void Click()
        {
            if (MouseDown != null)
                MouseDown(this, new StatusBarMouseDownEventArgs());
        }
    }

    public class TrayItemCollection : List<TrayItem>
    {
        public new void Add(TrayItem item)
        {
            base.Add(item);
            Console.WriteLine("[status bar] tray item: " + item.ToolTipText);
        }
    }

    public class StatusBar
    {
        private readonly TrayItemCollection trayItems = new TrayItemCollection();

        public TrayItemCollection TrayItems { get { return trayItems; } }

        /// <summary>
        /// Empty here; in AutoCAD it redraws the status bar after its tray items change.
        /// </summary>
        public void Update()
        {
        }
    }
}

namespace Autodesk.Internal.InfoCenter
{
    public class ResultItem
    {
        public string Category { get; set; }
        public string Title { get; set; }
        public bool IsNew { get; set; }
    }
}

namespace Autodesk.Windows
{
    public static class ComponentManager
    {
        public static InfoCenterPaletteManager InfoCenterPaletteManager { get { return new InfoCenterPaletteManager(); } }
    }

    /// <summary>
    /// The info center's balloon, shown as a line on standard output.
    /// </summary>
    public class InfoCenterPaletteManager
    {
        public void ShowBalloon(Internal.InfoCenter.ResultItem resultItem)
        {
            Console.WriteLine("[info center] {0}: {1}", resultItem.Category, resultItem.Title);
        }
    }
}

using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;

namespace BelneNor.Other
{
    /// <summary>
    /// The drawing the user works in, its command line, and the message boxes of the plug-in.
    /// </summary>
    public static class Active
    {
        public static Document Document
        {
            get { return Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument; }
        }

        public static Database Database
        {
            get { return Document.Database; }
        }

        public static Editor Editor
        {
            get { return Document.Editor; }
        }

        public static void WriteMessage(string message)
        {
            Editor.WriteMessage(message);
        }

        public static DialogResult AskMessageWindow(string message)
        {
            return MessageBox.Show(message, PurgeSettings.strAppName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public static void ShowMessageWindow(string message, MessageBoxIcon icon)
        {
            MessageBox.Show(message, PurgeSettings.strAppName, MessageBoxButtons.OK, icon);
        }

        /// <summary>
        /// Audits the drawing and fixes the errors found, without echoing them.
        /// </summary>
        public static void CallAudit(Database db)
        {
            db.Audit(true, false);
        }
    }
}

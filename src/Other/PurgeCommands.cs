using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Runtime;
using BelneNor.Controllers;
using BelneNor.Models;
using BelneNor.Views;
using AcadApp = Autodesk.AutoCAD.ApplicationServices.Application;

namespace BelneNor.Other
{
    /// <summary>
    /// The commands the user types: DWG-PURGE for the open drawing, BATCH-PURGE for many drawings.
    /// </summary>
    public class PurgeCommands
    {
        /// <summary>
        /// Purges the active drawing with the settings of the drawing purge tab, then writes each
        /// result and the xref information to the command line.
        /// </summary>
        [CommandMethod("DWG-PURGE")]
        public void DwgPurge()
        {
            if (!checkSettingsFolder())
                return;

            DrawingPurgeSettingsModel model = new DwgSettingsController().getModel() as DrawingPurgeSettingsModel;
            using (PurgeFunctions fun = new PurgeFunctions(Active.Database, model))
            {
                if (model.ShowPrWindow.IsSelected)
                    fun.DoWorkWithKnownLoopCount();
                else
                    fun.StartProcess();

                foreach (KeyValuePair<string, string> result in fun.dictRslts)
                {
                    if (!model.ShowSlctDRslt.IsSelected || model.PurgeOptions.First(o => o.Text == result.Key).IsSelected)
                        Active.WriteMessage(string.Format("\n{0}: {1}", result.Key, result.Value));
                }
                Active.WriteMessage(string.Format("\n{0}\n", fun.XrefPurgeInfo));
            }

            if (model.ShowPopWindow.IsSelected)
                AcadApp.DisplayTextScreen = true;
        }

        /// <summary>
        /// Opens the batch purge window.
        /// </summary>
        [CommandMethod("BATCH-PURGE")]
        public void BatchPurge()
        {
            if (!checkSettingsFolder())
                return;

            new MainController(new MainWindow()).Show();
        }

        /// <summary>
        /// With a settings folder that failed its check, the user is asked for a good one instead.
        /// </summary>
        private bool checkSettingsFolder()
        {
            if (PurgeSettings.canstart == PurgeSettings.enumcheckStngs.Okay)
                return true;

            AcadApp.ShowModalDialog(new frmResetStngsFldr());
            return false;
        }
    }
}

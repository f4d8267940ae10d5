/*
 * An AutoCAD extension application that scans each newly opened drawing for DGN leftovers and
 * reports them. At load, Initialize makes sure the settings subsection exists in the current
 * profile, reads the settings folder back, and checks that folder. Only when the check returns
 * Okay does it load the language list and info texts and subscribe to DocumentCreated. For each
 * created document, the handler reads a fresh purge settings model and opens PurgeFunctions over
 * the active database. If the DGN scan option is selected, it builds a message when either of the
 * first two counts is positive and passes it to ShowDGNFoundMessage. Terminate removes the
 * subscription.
 */
using System.Collections.Generic;
using System.Security.AccessControl;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.ApplicationServices;

namespace BelneNor.Other
{
    public partial class PurgeOnOpeningClass : IExtensionApplication
    {
        /// <summary>
        /// Where the "DGN found" message is shown: the command line, the InfoCenter or the status
        /// bar.
        /// </summary>
        enum enumDGNFoundMessage { DGNFoundCommandLine, DGNFoundInfoCenter, DGNFoundStatusBar };
        /// <summary>
        /// Starts as InfoCenter and is overwritten by setUserChoice for every created document.
        /// </summary>
        enumDGNFoundMessage UserChoice = enumDGNFoundMessage.DGNFoundInfoCenter;

        BelneNor.Controllers.DwgSettingsController cntrl;
        BelneNor.Models.DrawingPurgeSettingsModel model;
        PurgeFunctions fun;

       public void Initialize()
        {
            // Check StorageSettings

            PurgeSettings.AddToRegistry(); //Add variables to Autocad general Storage
            // Must follow AddToRegistry, so that on a first run the section it reads already holds
            // the default language and folder; the settings file paths are derived here.
            PurgeSettings.RetrieveFromRegistry();
            // The result is kept in the static PurgeSettings.canstart, so other code can read the
            // folder state without checking it again.
            PurgeSettings.canstart = PurgeSettings.getStngsFldrStatus(PurgeSettings.folderStngs);

            if (PurgeSettings.canstart == PurgeSettings.enumcheckStngs.Okay) // process on opening only when stings folder is Okay
            {
                PurgeSettings.getLangFiles(PurgeSettings.folderStngs);          // sets the variable PurgeSettings.dictLanguages
                PurgeSettings.dictInfoText = XMLFunctions.getBatchInfoText();   // sets the variable - PurgeSettings.dictInfoText
                
                // Removing the handler before adding it keeps a single subscription if Initialize
                // runs more than once; removing a handler that is not attached does nothing.
                Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.DocumentCreated -= new DocumentCollectionEventHandler(DocumentManager_DocumentCreated);
                Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.DocumentCreated += new DocumentCollectionEventHandler(DocumentManager_DocumentCreated);
            }
        }

        private void DocumentManager_DocumentCreated(object sender, DocumentCollectionEventArgs e)
        {
            // The settings are read again for each drawing so changed options apply.
            cntrl = new BelneNor.Controllers.DwgSettingsController();
            model = cntrl.getModel() as BelneNor.Models.DrawingPurgeSettingsModel;

            // The using block disposes the PurgeFunctions instance when the handler ends, so it
            // does not outlive the document event.
            using (fun = new PurgeFunctions(Active.Database, model, true))    
            {
                // This depends on model, so it must run after getModel above.
                UserChoice = setUserChoice();                                                   //command line, statusbar or infocenter to show the message of found DGN linetypes, Shapes etc

                if (model.DGNScanAtStart.IsSelected)
                {
                    List<KeyValuePair<string, int>> dgnFound = fun.getDGNPurgeCount();

                    // This needs at least two entries in the list. A message is built when either
                    // count is above zero, e.g. counts 0 and 3 still trigger it.
                    if (dgnFound[0].Value > 0 || dgnFound[1].Value > 0)
                    {
                        // With no info text table, no message is shown. When the table exists,
                        // placeholder {4} puts the Info18 text with "!!!" on the first line,
                        // followed by one "name: count" line per entry.
                        if (PurgeSettings.dictInfoText != null)
                        ShowDGNFoundMessage(string.Format("{4}!!!\n{0}: {1} \n{2}: {3}",
                    dgnFound[0].Key,
                    dgnFound[0].Value,
                    dgnFound[1].Key,
                    dgnFound[1].Value,
                    PurgeSettings.dictInfoText[BelneNor.Models.enumBatchInfoTexts.Info18]));
                    }
                }
            }
        }

        /// <summary>
        /// Precedence is command line first, then status bar; when neither option is selected, the
        /// InfoCenter is used.
        /// </summary>
        private enumDGNFoundMessage setUserChoice()
        {
            if (model.DGNAtCmdLine.IsSelected)
                return enumDGNFoundMessage.DGNFoundCommandLine;
            else
                if (model.DGNAtStatusBar.IsSelected)
                    return enumDGNFoundMessage.DGNFoundStatusBar;
                else
                    return enumDGNFoundMessage.DGNFoundInfoCenter;
        }

        public void Terminate()
        {
            // Removes the handler that Initialize added, so closing AutoCAD stops the per-document
            // scans.
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.DocumentCreated -= new DocumentCollectionEventHandler(DocumentManager_DocumentCreated);
        }

        private static void Itm_MouseDown(object sender, Autodesk.AutoCAD.Windows.StatusBarMouseDownEventArgs e)
        {
            // This only writes the hint text to the command line; it does not start any command.
            Active.WriteMessage(" run DWG-PURGE command\n");       // run --- DWG-PURGE 
        }
    }
}

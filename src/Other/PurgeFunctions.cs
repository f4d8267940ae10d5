/*
 * Purges unreferenced objects from an AutoCAD drawing database: the drawing handed to the database
 * constructor (StartProcess), or a drawing file read from disk in a batch run (BatchPurgeProcess).
 * Both paths set _tr to one transaction, fill the kean collections through CollectDGNData, and
 * then send each purge option through getPurgeResult, which calls a routine that opens objects
 * through _db and _tr and returns result text. Every purge routine starts, advances and ends
 * progress through StartPurgeProgressbar, DwgPurgeProgress and DwgPurgeProgressDispose, which
 * report to a status-bar meter, to events, or nowhere, depending on typeOfProgress. The batch path
 * then applies the extra tools and saves a copy, while StartProcess scans resolved xrefs for DGN
 * data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelneNor.Controllers;
using BelneNor.Models;
using BelneNor.Views;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace BelneNor.Other
{
    public partial class PurgeFunctions : ILongProcessingObject, IDisposable
    {
        #region
        /// <summary>
        /// Key looked up in a linetype's extension dictionary; a linetype with this entry counts as
        /// a DGN complex linetype in CollectComplexLinetypeIds.
        /// </summary>
        internal const string dgnLsDefName = "DGNLSDEF";
        /// <summary>
        /// Named-objects dictionary key for the DGN linestyle component dictionary;
        /// CollectStrokeIds reads its entries, and CollectDGNData erases it once it is empty.
        /// </summary>
        const string dgnLsDictName = "ACAD_DGNLINESTYLECOMP";

        /// <summary>
        /// Linetype ids that carry the DGNLSDEF entry, filled by CollectDGNData; PurgeDGNItems
        /// erases them for the PurgeDGNData option.
        /// </summary>
        private ObjectIdCollection keanLinetypes;
        /// <summary>
        /// Result of KeanStaticClass.PurgeLinetypesReferencedNotByAnonBlocks, passed on together
        /// with keanStrokes to KeanStaticClass.PurgeStrokesReferencedByLinetypes.
        /// </summary>
        private ObjectIdCollection keanLineToKeep;
        /// <summary>
        /// Entries of the ACAD_DGNLINESTYLECOMP dictionary; PurgeComplexDGNItems erases them for
        /// the PurgeDGNComplexData option.
        /// </summary>
        private ObjectIdCollection keanStrokes;

        /// <summary>
        /// In Statusline mode, each StartPurgeProgressbar call replaces this with a new meter,
        /// which DwgPurgeProgress advances and DwgPurgeProgressDispose stops.
        /// </summary>
        ProgressMeter acadStatusbar = new ProgressMeter();

        /// <summary>
        /// Database every purge routine works on; ScanDBforDGNXref points it at an xref database
        /// for a moment and then back.
        /// </summary>
        private Database _db;
        /// <summary>
        /// Transaction the purge routines open objects through; StartProcess and BatchPurgeProcess
        /// set it before any routine runs, and Dispose checks it to decide whether to free _db.
        /// </summary>
        private Transaction _tr;
        /// <summary>
        /// Drawing file path, set only by the FileItem constructor; BatchPurgeProcess reads the
        /// drawing from it, and SaveDB copies its last-write time.
        /// </summary>
        private string mypath;

        /// <summary>
        /// Set only by the database constructor; StartProcess, getDGNPurgeCount and
        /// ScanDBforDGNXref read their options from it.
        /// </summary>
        private DrawingPurgeSettingsModel model;
        /// <summary>
        /// Set only by the FileItem constructor; BatchPurgeProcess and the extra-tool helpers read
        /// their switches and values from it.
        /// </summary>
        private ExtraToolsModel extratoolsmodel;

        /// <summary>
        /// Chosen at construction; decides whether progress goes to the status bar, to the events,
        /// or nowhere.
        /// </summary>
        private enumTypeofProgressbar typeOfProgress;
        /// <summary>
        /// File names of resolved top-level xrefs that contain DGN data, appended by
        /// ScanDBforDGNXref and handed to the xref window. It is not cleared between scans.
        /// </summary>
        List<string> XrefList = new List<string>();
        /// <summary>
        /// Installed only by the database constructor when not opening a drawing, and null
        /// otherwise; DwgPurgeProgress reads its bCanceled flag in Statusline mode.
        /// </summary>
        MyMessageFilter msgFltr = null;
        /// <summary>
        /// Text of the option being purged, set in the StartProcess loop and passed by the purge
        /// routines as their progress title.
        /// </summary>
        private string purgeName;
        /// <summary>
        /// Raised only in NewWindow mode, by StartPurgeProgressbar, DwgPurgeProgress and
        /// DwgPurgeProgressDispose.
        /// </summary>
        public event LongProcessStarted ProcessingStarted;
        public event LongProcessingProgressed ProcessingProgressed;
        public event EventHandler ProcessingEnded;
        public event EventHandler CloseProgressUIRequested;
        /// <summary>
        /// Carries stage text from BatchPurgeProcess, such as reading, auditing or purging.
        /// </summary>
        public event UpdateProgressHandler BatchPurgeProgressing;




        /// <summary>
        /// Raises BatchPurgeProgressing only when a handler is attached, so a batch run without a
        /// listener goes on silently.
        /// </summary>
        protected virtual void OnPurgeProgressing(string stat)
        {
            if (BatchPurgeProgressing != null)
                BatchPurgeProgressing(stat);
        }

        /// <summary>
        /// Overwritten by every DwgPurgeProgress call with the latest cancel answer; StartProcess
        /// checks it before each option.
        /// </summary>
        public bool cancelreqstd = false;
        /// <summary>
        /// Set at the end of StartProcess to the xref scan result, or to the Info45 text when xref
        /// purging is set to never.
        /// </summary>
        public string XrefPurgeInfo;

        /// <summary>
        /// Maps option text to result text; Dictionary.Add throws if the same option text is added
        /// twice, for example when StartProcess runs twice on one instance.
        /// </summary>
        public Dictionary<string, string> dictRslts = new Dictionary<string, string>();
        #endregion

        /// <summary>
        /// Gives the three collections empty values so that getPurgeResult has collections to work
        /// on before CollectDGNData replaces them.
        /// </summary>
        private void initkean()
        {
            keanLinetypes = new ObjectIdCollection();
            keanLineToKeep = new ObjectIdCollection();
            keanStrokes = new ObjectIdCollection();

        }

        #region Constructors
        /// <summary>
        /// Batch constructor: no database is opened here, since BatchPurgeProcess reads one from
        /// mypath. model stays null, and no progress is shown. First throws if the item has no
        /// DwgPath entry.
        /// </summary>
        public PurgeFunctions(FileItem item, MainController maincontroller)
        {
            this.initkean();

            _tr = null;

            extratoolsmodel = (ExtraToolsModel)maincontroller.getModel<ExtraToolsModel>(enumTabNames.tabExtraTools);

            this.mypath = item.MainItems.Where(c =>
                c.myTag == enumMainTags.DwgPath).First().Info;
            typeOfProgress = enumTypeofProgressbar.Nothing;
        }

        /// <summary>
        /// Constructor for a drawing that is already loaded. isopeningdwg true turns off progress
        /// reporting and leaves msgFltr null.
        /// </summary>
        public PurgeFunctions(Database db, DrawingPurgeSettingsModel mdl, bool isopeningdwg = false)
        {
            initkean();
            _db = db;
            model = mdl;
            cancelreqstd = false;
            if (!isopeningdwg)
            {
                // ShowInStatus picks the status-bar meter; otherwise progress goes to the events
                // for a separate window.
                typeOfProgress = model.ShowInStatus.IsSelected ? enumTypeofProgressbar.Statusline : enumTypeofProgressbar.NewWindow;
                msgFltr = new MyMessageFilter();
                // The filter lets the Statusline mode see a cancel request; StartProcess removes
                // it again at its end.
                System.Windows.Forms.Application.AddMessageFilter(msgFltr);
            }
            else
            {
                typeOfProgress = enumTypeofProgressbar.Nothing;
            }
        }

        #endregion
        /// <summary>
        /// Counts DGN linetypes and DGN stroke components in _db inside its own transaction and
        /// returns two pairs labelled with the PurgeDGNData and PurgeDGNComplexData option texts.
        /// ScanDBforDGNXref relies on that order: index 0 holds linetypes and index 1 holds
        /// strokes. CollectComplexLinetypeIds also starts and ends a progress display.
        /// </summary>
        public List<KeyValuePair<string, int>> getDGNPurgeCount()
        {
            List<KeyValuePair<string, int>> retlist = new List<KeyValuePair<string, int>>();
            using (Transaction tr = _db.TransactionManager.StartTransaction())
            {
                retlist.Add(new KeyValuePair<string, int>(
                     model.PurgeOptions
                    .Where(c => c.MyTag == enumPurgeTags.PurgeDGNData).First().Text
                    , CollectComplexLinetypeIds(tr).Count));
                retlist.Add(new KeyValuePair<string, int>(
                     model.PurgeOptions
                    .Where(c => c.MyTag == enumPurgeTags.PurgeDGNComplexData).First().Text
                    , CollectStrokeIds(tr).Count));
                // Nothing was changed, so committing only closes the read-only transaction.
                tr.Commit();
            }
            return retlist;
        }

        #region Helper Functions
        /// <summary>
        /// Saves _db to path with the chosen format and returns the new file size as text. A failed
        /// SaveAs is shown to the user and thrown on to the caller; a file error after the save is
        /// returned as text.
        /// </summary>
        private String SaveDB(string path, DwgVersion ver, bool changedate)
        {
            // Prefix kept for a file error, so the result reads as this text followed by the
            // exception message.
            string retstr = "not able to save,";
            try
            {
                // Read before saving so the saved drawing keeps the modification time of the
                // drawing it was read from.
                DateTime curdatetime = System.IO.File.GetLastWriteTime(mypath);

                try
                {
                    _db.SaveAs(path, true, ver, _db.SecurityParameters);
                }
                catch (Exception ex)
                {
                    Active.ShowMessageWindow(ex.Message, MessageBoxIcon.Asterisk);
                    throw;
                }
                // When the date is not to change, the new file gets the source file's last-write
                // time, read before the save.
                if (!changedate)
                {
                    File.SetLastWriteTime(path, curdatetime);
                }
                // Size of the written file, formatted by External.BytesToString.
                retstr = External.BytesToString((new FileInfo(path)).Length);
            }
            catch (SystemException ex)
            {
                retstr = retstr + ex.Message;
            }
            return retstr;
        }

        #endregion

        /// <summary>
        /// Purges the drawing given to the database constructor. All selected options run in one
        /// transaction, which is committed only when the loop finishes; an exception disposes it
        /// uncommitted, so none of the erasures are kept. The xref scan runs after the transaction.
        /// </summary>
        public void StartProcess()
        {
            
            using (Transaction tr = _db.TransactionManager.StartTransaction())
            {
                // The purge routines open objects through _tr, so it must point at this
                // transaction before CollectDGNData runs.
                this._tr = tr;
                try
                {
                    // DGN data is collected before the loop so the DGN options have their ids
                    // whatever their place in the option list.
                    CollectDGNData();

                    foreach (Options<enumPurgeTags> s in model.PurgeOptions)
                    {
                        purgeName = s.Text;
                        // After a progress call reported cancel, each later option gets the Info46
                        // text instead of running; the option that was cancelled has already
                        // returned "Cancelled".
                        if (cancelreqstd)
                        {
                            dictRslts.Add(s.Text, PurgeSettings.dictInfoText[enumBatchInfoTexts.Info46]);
                        }
                        else
                        {
                            // Unselected options get the Info12 text.
                            dictRslts.Add(s.Text, s.IsSelected ?
                                getPurgeResult(s.MyTag) :
                                PurgeSettings.dictInfoText[enumBatchInfoTexts.Info12]);
                        }
                    }

                    // Erasures made before a cancel stay in this commit, since cancelling only
                    // stops the routine.
                    tr.Commit();
                }
                finally
                {
                    if (_tr != null)
                        _tr.Dispose();
                }
            }
            // Unless xref purging is set to never, the resolved xrefs are searched for DGN data,
            // which may open the xref window.
            if (!model.XrefPurgeNever.IsSelected)
            {
                XrefPurgeInfo = ScanDBforDGNXref();
            }
            else
            {
                XrefPurgeInfo = PurgeSettings.dictInfoText[enumBatchInfoTexts.Info45];
            }
            System.Windows.Forms.Application.RemoveMessageFilter(msgFltr);
        }
        /// <summary>
        /// Batch purge of one file: reads mypath into a new database with no document, optionally
        /// checks INDEXCTL, resolves xrefs, audits, collects DGN data, runs each option into the
        /// item's purge entries, applies extra tools, commits and saves a copy. Returns success,
        /// message and the item. On success the message keeps its initial INDEXCTL text, so the
        /// bool alone tells the outcome.
        /// </summary>
        public Tuple<bool, String, FileItem> BatchPurgeProcess(
                                          BatchPurgeModel model, FileItem item)
        {
            bool retbool = false;
            string retstr = "Error: INDEXCTL must be Zero";


            bool docreatexrefslist = model.getOption(enumBatchPurgeGeneralTags.CreateListofXrefs).IsSelected;

            // Appended to every stage message sent through OnPurgeProgressing.
            string includeam = "...";
                
            try
            {
                OnPurgeProgressing(String.Format("{0}{1}", PurgeSettings.dictInfoText[
                             enumBatchInfoTexts.Info3], includeam));
                // No default drawing and no document: an empty database that ReadDwgFile fills.
                this._db = new Database(false, true);
                // Read and write, no share: the file stays locked while it is open here; a sharing
                // error is translated by getDatabaseExceptionError.
                this._db.ReadDwgFile(this.mypath, FileOpenMode.OpenForReadAndWriteNoShare,
                    false, null);
                // Keeps the drawing's stored thumbnail in the saved copy.
                _db.RetainOriginalThumbnailBitmap = true;
                // CloseInput(true) reads the whole drawing into memory and releases the input
                // file.
                _db.CloseInput(true);
                // With the check on, any non-zero INDEXCTL, for example 1, frees the database and
                // returns false with the INDEXCTL message.
                if (_db.Indexctl != 0 && model.CheckINDEXCTL)
                {
                    _db.Dispose();
                    return new Tuple<bool, string, FileItem>(retbool, retstr, item);
                }

                if (docreatexrefslist)
                {
                    // Xrefs are resolved only when an xref list is wanted, so their graph nodes
                    // can report a Resolved status.
                    _db.ResolveXrefs(true, false);
                }
                using (Transaction tr = this._db.TransactionManager.StartTransaction())
                {
                    this._tr = tr;
                    try
                    {
                        if (model.getOption(enumBatchPurgeGeneralTags.AuditDatabase).IsSelected)
                        {
                            OnPurgeProgressing(String.Format("{0}{1}", PurgeSettings.dictInfoText[
                                       enumBatchInfoTexts.Info4], includeam));
                            Active.CallAudit(this._db);
                        }

                        // DGN data is collected only when a DGN option is selected; otherwise the
                        // collections stay as they were, empty for a new instance.
                        if (model.getOption(enumPurgeTags.PurgeDGNComplexData).IsSelected ||
                            model.getOption(enumPurgeTags.PurgeDGNData).IsSelected)
                        {
                            OnPurgeProgressing(String.Format("{0}{1}", PurgeSettings.dictInfoText[
                                        enumBatchInfoTexts.Info5], includeam));
                            CollectDGNData();
                        }

                        // purgeName is not set in this loop, so the routines' progress titles
                        // carry whatever it already held.
                        foreach (Options<enumPurgeTags> s in model.PurgeOptions)
                        {
                            OnPurgeProgressing(String.Format("{0}{1} {2}", PurgeSettings.dictInfoText[
                                                enumBatchInfoTexts.Info14], includeam, s.Text));
                            // Results go into the item's purge entry for each tag rather than into
                            // dictRslts.
                            item.getPurgeItem(s.MyTag).Info = s.IsSelected ?
                                                  getPurgeResult(s.MyTag) :
                                                  PurgeSettings.dictInfoText[enumBatchInfoTexts.Info12];
                        }

                        // Extra tools run before the commit, so their changes are part of the same
                        // transaction.
                        if (extratoolsmodel.DoExtraTools.IsSelected)
                        {
                            this.ApplyExtraTools(item);
                        }
                        tr.Commit();

                        // Example: a source "C:\dwg\Plan.dwg" with Suffix "_p" gives "Plan_p.dwg"
                        // in "C:\dwg". With an empty Suffix and no other folder, the target is the
                        // source path itself.
                        string newname = String.Format("{0}{1}.dwg",
                            Path.GetFileNameWithoutExtension(item.getMainItem(enumMainTags.DwgPath).Info),
                            model.Suffix);
                        string newfolder =
                            Path.GetDirectoryName(item.getMainItem(enumMainTags.DwgPath).Info);

                        // A save folder that does not exist falls back to the source folder
                        // without notice.
                        if (model.SaveOption == enumDrawingSaveOptions.SavetoDiffFolder &&
                            Directory.Exists(model.SavetoPath))
                        {
                            newfolder = model.SavetoPath;
                        }

                        if (model.SaveOption != enumDrawingSaveOptions.DontSave)
                        {
                            // SaveDB rethrows an AutoCAD error from SaveAs, which the outer catch
                            // turns into the returned message after the transaction has already
                            // been committed.
                            item.getMainItem(enumMainTags.DwgNewSize).Info = SaveDB(Path.Combine(newfolder, newname),
                                model.SaveVersion,
                                model.getOption(enumBatchPurgeGeneralTags.ChangeModDate).IsSelected);
                            // DwgVersions is indexed by the chosen save version, giving the
                            // version text shown for the item.
                            item.getMainItem(enumMainTags.DwgVersion).Info = model.DwgVersions[model.SaveVersion];
                            item.getMainItem(enumMainTags.DwgStatus).Info = PurgeSettings.dictInfoText[enumBatchInfoTexts.Info6];
                        }
                        else
                        {
                            item.getMainItem(enumMainTags.DwgStatus).Info =
                               PurgeSettings.dictInfoText[enumBatchInfoTexts.Info13];
                        }
                    }
                    finally
                    {
                        // Only the transaction is disposed here; the side database stays open
                        // until Dispose frees it together with _tr.
                        if (_tr != null)
                            _tr.Dispose();
                    }
                }
                retbool = true;

            }
            catch (Exception ex)
            {
                // Before a transaction is set, Dispose would not free the database read here.
                if (_tr == null)
                    _db.Dispose();
                // The Exception alias makes this catch take only AutoCAD runtime exceptions.
                retstr = getDatabaseExceptionError(ex);
            }

            return new Tuple<bool, string, FileItem>(retbool, retstr, item);
        }
        #region static fnctions
        /// <summary>
        /// Maps known AutoCAD error states to short user texts marked with a leading "**", for
        /// example FileNotFound to "**" plus the Info36 text. Sharing violations and access errors
        /// share the Info64 text, and any other status returns the exception message unchanged.
        /// </summary>
        public static string getDatabaseExceptionError(Autodesk.AutoCAD.Runtime.Exception ex)
        {
            string retstr = ex.Message;
            switch (ex.ErrorStatus)
            {

                case ErrorStatus.FileSharingViolation:
                    retstr = "**" +
                     PurgeSettings.dictInfoText[enumBatchInfoTexts.Info64];
                    break;

                case ErrorStatus.FileAccessErr:
                    retstr = "**" +
                      PurgeSettings.dictInfoText[enumBatchInfoTexts.Info64];
                    break;

                case ErrorStatus.NotImplementedYet:
                    retstr = "**" +
                       PurgeSettings.dictInfoText[enumBatchInfoTexts.Info66];
                    break;

                case ErrorStatus.FileNotFound:
                    retstr = "**" +
                       PurgeSettings.dictInfoText[enumBatchInfoTexts.Info36];
                    break;
                case ErrorStatus.MissingMetafiledata:
                    retstr = "**" +
                           PurgeSettings.dictInfoText[enumBatchInfoTexts.Info65];
                    break;
                default:
                    break;


            }
            return retstr;
        }
        #endregion

        #region file purge functions
        /// <summary>
        /// Runs the purge routine for one option tag and returns its result text, usually a count,
        /// "Cancelled" or an error message. An unhandled tag returns "not". The DGN tags rely on
        /// the collections filled by CollectDGNData.
        /// </summary>
        private string getPurgeResult(enumPurgeTags tag)
        {
            string retstr = "not";
            switch (tag)
            {
                case enumPurgeTags.PurgeDGNData:
                    retstr = PurgeDGNItems(keanLinetypes);
                    break;

                case enumPurgeTags.PurgeDGNComplexData:
                    retstr = PurgeComplexDGNItems(keanStrokes);
                    break;

                case enumPurgeTags.PurgeAnnoScales:
                    retstr = PurgeAnnoScales();
                    break;

                case enumPurgeTags.PurgeBlocks:
                    retstr = PurgeGeneralTableItems(_db.BlockTableId);
                    break;

                case enumPurgeTags.PurgeRegApps:
                    retstr = PurgeGeneralTableItems(_db.RegAppTableId);
                    break;

                case enumPurgeTags.PurgeLinetypes:
                    retstr = PurgeGeneralTableItems(_db.LinetypeTableId);
                    break;

                case enumPurgeTags.PurgeDimensions:
                    retstr = PurgeGeneralTableItems(_db.DimStyleTableId);
                    break;

                case enumPurgeTags.PurgeTextStyles:
                    retstr = PurgeGeneralTableItems(_db.TextStyleTableId);
                    break;

                case enumPurgeTags.PurgeLayers:
                    retstr = PurgeLayers();
                    break;

                case enumPurgeTags.PurgeMaterials:
                    retstr = PurgeMaterials();
                    break;

                case enumPurgeTags.PurgeVisualStyles:
                    retstr = PurgeVisualStyles();
                    break;

                case enumPurgeTags.PurgeShapes:
                    retstr = PurgeShapes();
                    break;

                case enumPurgeTags.PurgeMlineStyles:
                    retstr = PurgeGeneralDictionaryItems(_db.MLStyleDictionaryId);
                    break;

                case enumPurgeTags.PurgeMleaderStyles:
                    retstr = PurgeGeneralDictionaryItems(_db.MLeaderStyleDictionaryId);
                    break;

                case enumPurgeTags.PurgeTabelStyles:
                    retstr = PurgeGeneralDictionaryItems(_db.TableStyleDictionaryId);
                    break;

                case enumPurgeTags.PurgePlotStyles:
                    retstr = PurgeGeneralDictionaryItems(_db.PlotStyleNameDictionaryId);
                    break;

                case enumPurgeTags.PurgeGroups:
                    retstr = PurgeGeneralDictionaryItems(_db.GroupDictionaryId);
                    break;

                case enumPurgeTags.PurgeRasterImages:
                    // Raster image definitions are looked up under this fixed key in the named
                    // objects dictionary.
                    retstr = PurgeUnderLayItems("ACAD_IMAGE_DICT");
                    break;

                case enumPurgeTags.PurgePDFUnderLays:
                    // Underlay definitions live under a key that
                    // UnderlayDefinition.GetDictionaryKey gives for each definition type.
                    retstr = PurgeUnderLayItems(UnderlayDefinition.GetDictionaryKey(typeof(PdfDefinition)));
                    break;

                case enumPurgeTags.PurgeDWFUnderLays:
                    retstr = PurgeUnderLayItems(UnderlayDefinition.GetDictionaryKey(typeof(DwfDefinition)));
                    break;

                case enumPurgeTags.PurgeDGNUnderLays:
                    retstr = PurgeUnderLayItems(UnderlayDefinition.GetDictionaryKey(typeof(DgnDefinition)));
                    break;

                default:
                    break;
            }
            return retstr;
        }
        #endregion

        #region batch related purge functions

        /// <summary>
        /// Hands this instance to a ProcessingProgressBar, which runs the work through Start and is
        /// disposed when Start returns.
        /// </summary>
        public void DoWorkWithKnownLoopCount()
        {

            using (ProcessingProgressBar worker = new ProcessingProgressBar(this))
            {
                worker.Start();
            }
        }

        /// <summary>
        /// Applies the extra-tool settings to _db inside the batch transaction. Each setting takes
        /// effect only when its Do flag is selected; otherwise the current value is assigned back.
        /// </summary>
        private void ApplyExtraTools(FileItem item)
        {
            // TileMode switches between model space and layout according to the chosen Space
            // value.
            _db.TileMode = extratoolsmodel.DoSpace.IsSelected ?
                               extratoolsmodel.Space : _db.TileMode;

            if (extratoolsmodel.DoZoom.IsSelected)
            {
                ZoomExtents(extratoolsmodel.Space);
            }

            if (extratoolsmodel.DoDeleteFiles.IsSelected)
            {
                // Deletes files beside the source drawing, not beside the saved copy.
                deleteOtherFiles(item);
            }

            // Makes layer 0 the current layer.
            _db.Clayer = extratoolsmodel.DoLayer.IsSelected ?
                _db.LayerZero : _db.Clayer;

            _db.Insunits = extratoolsmodel.DoUnits.IsSelected ?
                                   extratoolsmodel.DwgUnit : _db.Insunits;
            // Template properties are copied only when at least one system variable is selected.
            if (extratoolsmodel.DoSysVar.IsSelected && extratoolsmodel.ListOfSysVarSelected.Count > 0)
            {
                matchDBProps(_db);
            }

        }
        /// <summary>
        /// Copies, by reflection, each property of the template database whose upper-cased name is
        /// in the selected list onto dbtoApply, for example Ltscale when "LTSCALE" is selected. The
        /// target property is found by exact name; a missing or read-only property throws, and that
        /// property is skipped by the empty catch while the loop goes on.
        /// </summary>
        private void matchDBProps(Database dbtoApply)
        {
            foreach (var proptemplate in extratoolsmodel.dbTemplate.GetType().GetProperties())
            {
                try
                {
                    if (extratoolsmodel.ListOfSysVarSelected.Contains(proptemplate.Name.ToUpper()))
                    {
                        (dbtoApply.GetType().GetProperties().Where(x => x.Name == proptemplate.Name).First()).
                            SetValue(dbtoApply, proptemplate.
                            GetValue(extratoolsmodel.dbTemplate, null), null);
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Deletes selected side files from the source drawing's folder. Names come from the
        /// drawing name, for example "Plan.dwg" gives Plan.adt, Plan.bak, Plan.dwl and Plan.dwl2,
        /// while acad.err and Plot.log are fixed names. Unselected entries pass false, so nothing
        /// is deleted for them.
        /// </summary>
        private void deleteOtherFiles(FileItem itm)
        {

            var dwgname = Path.GetFileNameWithoutExtension(itm.getMainItem(enumMainTags.DwgPath).Info);

            foreach (var s in extratoolsmodel.FilesToDelete)
            {
                switch (s.MyTag)
                {

                    case enumDeleteFiles.chkFileAdt:
                        deleteFile(s.IsSelected,
                           Path.GetDirectoryName(itm.getMainItem(enumMainTags.DwgPath).Info
                           ), dwgname + ".adt");
                        break;

                    case enumDeleteFiles.chkFileBak:
                        deleteFile(s.IsSelected,
                           Path.GetDirectoryName(itm.getMainItem(enumMainTags.DwgPath).Info
                           ), dwgname + ".bak");
                        break;

                    case enumDeleteFiles.chkFileDwl:
                        deleteFile(s.IsSelected,
                          Path.GetDirectoryName(itm.getMainItem(enumMainTags.DwgPath).Info)
                          , dwgname + ".dwl");
                        deleteFile(s.IsSelected,
                          Path.GetDirectoryName(itm.getMainItem(enumMainTags.DwgPath).Info)
                          , dwgname + ".dwl2");
                        break;

                    case enumDeleteFiles.chkFileErr:
                        deleteFile(s.IsSelected,
                          Path.GetDirectoryName(itm.getMainItem(enumMainTags.DwgPath).Info)
                          , "acad.err");
                        break;

                    case enumDeleteFiles.chkFilePlot:
                        deleteFile(s.IsSelected,
                          Path.GetDirectoryName(itm.getMainItem(enumMainTags.DwgPath).Info)
                          , "Plot.log");
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// filename is used as a Directory.GetFiles search pattern, so a wildcard would match more
        /// than one file. Files that cannot be deleted are ignored.
        /// </summary>
        private void deleteFile(bool isselected, string path, string filename)
        {
            if (isselected)
            {
                // A missing folder makes GetFiles throw, and that is not caught here.
                var filelist = Directory.GetFiles(path, filename, SearchOption.TopDirectoryOnly);
                foreach (var file in filelist)
                {
                    try
                    {
                        File.Delete(file);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Returns the original file names of every resolved xref in _db. Node 0 of the xref graph
        /// is the host drawing, so the loop starts at 1. Any error ends the search and returns the
        /// names gathered up to that point.
        /// </summary>
        public List<string> GetXrefList()
        {
            List<string> retlist = new List<string>();
            try
            {
                XrefGraph xg = _db.GetHostDwgXrefGraph(false);
                for (int i = 1; i < xg.NumNodes; i++)
                {
                    XrefGraphNode gn = xg.GetXrefNode(i);
                    if (gn.XrefStatus == XrefStatus.Resolved)
                    {
                        retlist.Add(gn.Database.OriginalFileName);
                    }
                }
            }
            catch
            {
            }
            return retlist;

        }

        /// <summary>
        /// Opens the xref window with the names collected in XrefList.
        /// </summary>
        private void showXrefWindow()
        {
            MainController ctrl = new MainController(new MainWindow(), XrefList);
            ctrl.ShowXrefsToPurge();
        }

        /// <summary>
        /// Looks for DGN data in each resolved, top-level xref whose name differs from the active
        /// drawing's name, and adds the matches to XrefList. Depending on XrefPurgePrompt, it then
        /// asks before opening the xref window or opens it directly. It returns a summary text, or
        /// the default text when the graph holds only the host.
        /// </summary>
        private string ScanDBforDGNXref()
        {

            string retstr = String.Format("{0} {1}",
                                       PurgeSettings.dictInfoText[enumBatchInfoTexts.Info28],
                                        PurgeSettings.dictInfoText[enumBatchInfoTexts.Info68]);
            XrefGraph xg = _db.GetHostDwgXrefGraph(false);
            if (xg.NumNodes > 1)
            {
                // DWGNAME comes from the active document, so the comparison is with the active
                // drawing's name and case is ignored.
                string hostdwg = Application.GetSystemVariable("DWGNAME").ToString();
                for (int i = 1; i < xg.NumNodes; i++)
                {
                    XrefGraphNode gn = xg.GetXrefNode(i);
                    if (gn.Name.ToLower() != hostdwg.ToLower() && !gn.IsNested && gn.XrefStatus == XrefStatus.Resolved)
                    {
                        // getDGNPurgeCount counts in _db, so it points at the xref for the count
                        // and back at the host afterwards.
                        Database hostdb = _db;
                        // getDGNPurgeCount starts its own transaction on the xref database, so the
                        // host transaction in _tr is not used for it.
                        _db = gn.Database;
                        List<KeyValuePair<string, int>> dgnFound = getDGNPurgeCount();
                        _db = hostdb;

                        // The xref is skipped only when both counts are zero or less; counts of 0
                        // linetypes and 3 strokes still add it.
                        if (dgnFound[0].Value <= 0)
                        {
                            if (dgnFound[1].Value <= 0)
                            {
                                continue;
                            }
                        }

                        XrefList.Add(gn.Database.OriginalFileName);
                    }
                }
                if (XrefList.Count > 0)
                {
                    // Answering No returns the Info48 text without opening the window.
                    if (model.XrefPurgePrompt.IsSelected)
                    {
                        if (MessageBox.Show(string.Format("{0}\n {1} {2}",
                                           PurgeSettings.dictInfoText[enumBatchInfoTexts.Info20],
                                             XrefList.Count,
                                               PurgeSettings.dictInfoText[enumBatchInfoTexts.Info67]),
                                                PurgeSettings.strAppName,
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            showXrefWindow();
                        }
                        else
                        {
                            return retstr = PurgeSettings.dictInfoText[enumBatchInfoTexts.Info48];
                        }
                    }
                    else
                    {
                        showXrefWindow();
                    }
                    // Example: two matching xrefs give "2" followed by the Info27 text.
                    retstr = string.Format("{0} {1}",
                                       XrefList.Count,
                                        PurgeSettings.dictInfoText[enumBatchInfoTexts.Info27]);
                }
                else
                {
                    retstr = PurgeSettings.dictInfoText[enumBatchInfoTexts.Info47];
                }
            }
            return retstr;
        }
        #endregion

        /// <summary>
        /// Builds the eye-to-world transform of a viewport record: the view plane is mapped into
        /// world space, moved to the target, and then rotated by the negative twist about the view
        /// direction through the target. The product is applied right to left.
        /// </summary>
        private Matrix3d EyeToWorld(ViewportTableRecord view)
        {
            return (Matrix3d.Rotation(-view.ViewTwist,
                                               view.ViewDirection,
                                               view.Target) *
                         Matrix3d.Displacement(view.Target - Point3d.Origin) *
                         Matrix3d.PlaneToWorld(view.ViewDirection));
        }

        private Matrix3d WorldToEye(ViewportTableRecord view)
        {
            // The inverse of EyeToWorld, so world points map back into eye coordinates.
            return EyeToWorld(view).Inverse();
        }

        #region old purge fnctions
 

        /// <summary>
        /// Purges annotation scales: collects every scale in the ACDB_ANNOTATIONSCALES context
        /// collection, filters the list through Database.Purge and erases what remains. An error in
        /// the erase loop is swallowed, and the filtered count is still returned.
        /// </summary>
        private string PurgeAnnoScales()
        {
            // Get the annotation scales dictionary
            ObjectIdCollection idCol = new ObjectIdCollection();
            try
            {
                ObjectContextManager ocm = _db.ObjectContextManager;
                if (ocm != null)
                {
                    ObjectContextCollection occ = ocm.GetContextCollection("ACDB_ANNOTATIONSCALES");

                    if (occ != null)
                    {
                        foreach (ObjectContext oc in occ)
                        {
                            if (oc is AnnotationScale)
                            {
                                // The context's unique identifier is turned into an ObjectId so
                                // the scale can be opened through the transaction.
                                idCol.Add(new ObjectId(oc.UniqueIdentifier));
                            }
                        }
                    }
                }
                // Database.Purge removes from the collection every id that is still referenced, so
                // only purgeable scales are left to erase.
                _db.Purge(idCol);

                // The progress total is the count after filtering.
                StartPurgeProgressbar(purgeName,
                                      idCol.Count);
                int i = 0;
                try
                {
                    foreach (ObjectId objId in idCol)
                    {
                        i++;
                        var msg = String.Format("{0} out of {1} {2} remaining...Deleting entity: {3}",
                                    i, idCol.Count, (idCol.Count - i), objId.ObjectClass.DxfName);

                        _tr.GetObject(objId, OpenMode.ForWrite).Erase(true);
                        // On cancel, the items erased so far stay erased in the open transaction.
                        if (DwgPurgeProgress(msg))
                            return "Cancelled";
                    }
                }
                catch
                {
                }
                // The count covers every purgeable scale, even when the loop stopped early on an
                // error.
                return idCol.Count.ToString();
            }
            catch (Autodesk.AutoCAD.Runtime.Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                // The finally ends the progress display on every path, including a cancel and an
                // error.
                DwgPurgeProgressDispose();
            }
        }

        /// <summary>
        /// Purges materials that are not ByBlock, ByLayer or Global and are not proxies, using the
        /// same filter-then-erase steps as PurgeAnnoScales. Errors while erasing are swallowed, and
        /// the count of purgeable materials is returned.
        /// </summary>
        private string PurgeMaterials()
        {
            int cnt = 0;
            ObjectIdCollection idCol = new ObjectIdCollection();
            try
            {
                DBDictionary dict = (DBDictionary)_tr.GetObject(
                                                    _db.MaterialDictionaryId,
                                                    OpenMode.ForRead,
                                                    false);

                foreach (DBDictionaryEntry entry in dict)
                {
                    string entryName = entry.Key;

                    // Don't delete globals materials.
                    if (
                        !(entryName == "ByBlock" ||
                          entryName == "ByLayer" ||
                          entryName == "Global"))
                    {
                        // IsValid is tested first, so GetObject is never called on an invalid id.
                        if (
                           entry.Value.IsValid &&
                           !_tr.GetObject(entry.Value,
                                          OpenMode.ForRead).IsAProxy)
                        {
                            idCol.Add(entry.Value);
                        }
                    }
                }

                _db.Purge(idCol);

                cnt = idCol.Count;


                StartPurgeProgressbar(purgeName,
                                      idCol.Count);
                int i = 0;
                try
                {
                    foreach (ObjectId objId in idCol)
                    {
                        _tr.GetObject(objId, OpenMode.ForWrite).Erase(true);
                        i++;
                        var msg = String.Format("{0} out of {1} {2} remaining...Deleting entity: {3}",
                                    i, idCol.Count, (idCol.Count - i), objId.ObjectClass.DxfName);
                        if (DwgPurgeProgress(msg))
                            return "Cancelled";
                    }
                }
                catch (System.Exception)
                {
                }
                return cnt.ToString();
            }
            catch (Autodesk.AutoCAD.Runtime.Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                DwgPurgeProgressDispose();
            }
        }


        /// <summary>
        /// Generic purge for a dictionary-based style or group collection. As in PurgeCollected, an
        /// erase failure leaves the loop and returns the exception message instead of a count.
        /// </summary>
        private string PurgeGeneralDictionaryItems(ObjectId objID)
        {
            return PurgeCollected(() =>
            {
                ObjectIdCollection idCol = new ObjectIdCollection();
                DBDictionary dict = (DBDictionary)_tr.GetObject(objID,
                                                                OpenMode.ForRead,
                                                                false);
                foreach (DBDictionaryEntry entry in dict)
                {
                    // Invalid ids are left out before the collection is filtered.
                    if (entry.Value.IsValid)
                    {
                        idCol.Add(entry.Value);
                    }
                }
                return idCol;
            });
        }

        /// <summary>
        /// Purges the definitions stored in the named objects dictionary under key. A key that is
        /// absent returns "0". With no inner catch, an AutoCAD error while erasing ends the loop
        /// and returns the exception message.
        /// </summary>
        private string PurgeUnderLayItems(String key)
        {
            int cnt = 0;
            ObjectIdCollection idCol = new ObjectIdCollection();

            try
            {
                // The as-cast gives null if the object is not a dictionary.
                var dict = _tr.GetObject(_db.NamedObjectsDictionaryId, OpenMode.ForRead) as DBDictionary;

                if (dict.Contains(key))
                {
                    DBDictionary subdict = _tr.GetObject(dict.GetAt(key), OpenMode.ForRead) as DBDictionary;

                    foreach (DBDictionaryEntry entry in subdict)
                    {
                        if (entry.Value.IsValid)
                        {
                            idCol.Add(entry.Value);
                        }
                    }
                    _db.Purge(idCol);

                    // cnt is the count after Database.Purge has removed the referenced
                    // definitions.
                    cnt += idCol.Count;

                    StartPurgeProgressbar(purgeName,
                                          cnt);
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
                }
                return cnt.ToString();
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

        /// <summary>
        /// Fills the DGN collections through _tr, so _tr must already be set: first the DGN
        /// linetypes, then the kept linetypes, then the stroke components, which KeanStaticClass
        /// handles against the kept linetypes. Last, an empty component dictionary is erased. Any
        /// error is swallowed, leaving the fields with whatever was assigned before it.
        /// </summary>
        private void CollectDGNData()
        {
            try
            {
                keanLinetypes = CollectComplexLinetypeIds(_tr);
                keanLineToKeep = KeanStaticClass.PurgeLinetypesReferencedNotByAnonBlocks(_db, _tr, keanLinetypes);
                keanStrokes = CollectStrokeIds(_tr);
                KeanStaticClass.PurgeStrokesReferencedByLinetypes(_tr, keanLineToKeep, keanStrokes);

                DBDictionary NOD = (DBDictionary)_tr.GetObject(_db.NamedObjectsDictionaryId, OpenMode.ForRead);
                if (NOD.Contains(dgnLsDictName))
                {
                    DBDictionary strokeDict = (DBDictionary)_tr.GetObject((ObjectId)NOD[dgnLsDictName], OpenMode.ForRead);
                    // Only an empty component dictionary is erased; it is upgraded to write first
                    // because it was opened for reading.
                    if (strokeDict.Count == 0)
                    {
                        strokeDict.UpgradeOpen();
                        strokeDict.Erase(true);
                    }

                }

            }
            catch
            {
            }
        }
        
        /// <summary>
        /// Erases every id in ids, for the PurgeDGNData option. An error inside the loop is
        /// swallowed, and ids.Count is returned whether or not every erase succeeded.
        /// </summary>
        private string PurgeDGNItems(ObjectIdCollection ids)
        {
            try
            {
                StartPurgeProgressbar(purgeName,
                                      ids.Count);
                var cnt = 0;
                try
                {
                    foreach (ObjectId entId in ids)
                    {
                        cnt++;
                        var msg = String.Format("{0} out of {1} {2} remaining...",
                                      cnt,
                                        ids.Count, (ids.Count - cnt));


                        _tr.GetObject(entId, OpenMode.ForWrite).Erase(true);
                        if (DwgPurgeProgress(msg))
                            return "Cancelled";
                    }
                }
                catch
                {
                }
                return ids.Count.ToString();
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

        #region drawing purge items

        /// <summary>
        /// Erases every DGN stroke component in ids, plus whatever
        /// KeanStaticClass.EraseReferencedAnonBlocks handles for symbol components. If an erase
        /// fails, the component dictionary entry is removed from the named objects dictionary, the
        /// error is written to the command line, and "0" is returned.
        /// </summary>
        private string PurgeComplexDGNItems(ObjectIdCollection ids)
        {

            try
            {
                StartPurgeProgressbar(purgeName,
                                      ids.Count);
                var cnt = 0;

                try
                {
                    foreach (ObjectId entId in ids)
                    {
                        cnt++;
                        var msg = String.Format("{0} out of {1} {2} remaining...Deleting entity: {3}",
                                     cnt,
                                     ids.Count, (ids.Count - cnt), entId.ObjectClass.DxfName);

                        DBObject dbobj = _tr.GetObject(entId, OpenMode.ForWrite);
                        dbobj.Erase(true);


                        // Only objects whose runtime class is AcDbLSSymbolComponent have their
                        // referenced anonymous blocks handled.
                        if (dbobj.GetRXClass().Name.Equals("AcDbLSSymbolComponent"))
                        {
                            KeanStaticClass.EraseReferencedAnonBlocks(_tr, dbobj);
                        }

                        if (DwgPurgeProgress(msg))
                            return "Cancelled";

                    }
                }
                catch (Exception ex)
                {
                    // Emptying ids makes the method return "0" after the failure.
                    ids = new ObjectIdCollection();
                    DBDictionary NOD = (DBDictionary)_tr.GetObject(
                                                _db.NamedObjectsDictionaryId,
                                                OpenMode.ForRead);
                    if (NOD.Contains(dgnLsDictName))
                    {
                        DBDictionary strokeDict = (DBDictionary)_tr.GetObject(NOD.GetAt(dgnLsDictName), OpenMode.ForRead);
                        Active.WriteMessage(strokeDict.Count.ToString());
                        // The named objects dictionary is upgraded to write so the component
                        // dictionary entry can be removed from it.
                        NOD.UpgradeOpen();
                        NOD.Remove(strokeDict.ObjectId);
                    }
                    Active.WriteMessage(String.Format("{0} \nerror while purging {1}",
                          ex.Message,
                         purgeName));



                }
                return ids.Count.ToString();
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

        #region keanprimitivesstuff

        /// <summary>
        /// Returns every entry of the component dictionary, read through tr, without checking
        /// validity; the result is empty when the key is absent.
        /// </summary>
        private ObjectIdCollection CollectStrokeIds(Transaction tr)
        {
            ObjectIdCollection strokeIds = new ObjectIdCollection();

            DBDictionary NOD =
                (DBDictionary)tr.GetObject(_db.NamedObjectsDictionaryId,
                    OpenMode.ForRead);

            if (NOD.Contains(dgnLsDictName))
            {
                DBDictionary strokeDict =
                    (DBDictionary)tr.GetObject(
                        (ObjectId)NOD[dgnLsDictName], OpenMode.ForRead);

                foreach (DBDictionaryEntry entry in strokeDict)
                {
                    strokeIds.Add(entry.Value);
                }
            }

            return strokeIds;
        }

        /// <summary>
        /// Scans the linetype table through tr for records whose extension dictionary holds the
        /// DGNLSDEF entry. Progress starts with a total of 0, and the DwgPurgeProgress result is
        /// ignored, so a cancel does not stop the scan, though cancelreqstd still records it.
        /// </summary>
        private ObjectIdCollection CollectComplexLinetypeIds(Transaction tr)
        {
            ObjectIdCollection lsIds = new ObjectIdCollection();
            LinetypeTable lt = (LinetypeTable)tr.GetObject(
                _db.LinetypeTableId, OpenMode.ForRead);

            try
            {
                StartPurgeProgressbar("Searching for DGN Linetypes block references: ",
                                          0);
                int i = 0;
                foreach (ObjectId ltrId in lt)
                {
                    // i counts the records scanned, not the matches found.
                    i++;
                    var msg = String.Format("{0} found Searching entity: {1}",
                                              i, ltrId.ObjectClass.DxfName);
                    DwgPurgeProgress(msg);

                    DBObject ltrObj = tr.GetObject(ltrId, OpenMode.ForRead);
                    // Is it a "complex" linetype?
                    if (ltrObj.ExtensionDictionary != ObjectId.Null)
                    {
                        DBDictionary linetypeExt = (DBDictionary)
                                 tr.GetObject(ltrObj.ExtensionDictionary, OpenMode.ForRead);
                        if (linetypeExt.Contains(dgnLsDefName))
                        {
                            lsIds.Add(ltrId);
                        }
                    }
                }
                return lsIds;
            }
            finally
            {
                DwgPurgeProgressDispose();
            }
        }

        #endregion

        #endregion


        #endregion

        /// <summary>
        /// Starts the progress display for one purge step; the title gets the Info14 text in front
        /// of it. In Statusline mode a new meter is started with total as its limit, and DoEvents
        /// lets the UI repaint. In NewWindow mode ProcessingStarted carries the title and total.
        /// </summary>
        private void StartPurgeProgressbar(string title, int total)
        {
            title = String.Format("{0} {1}", PurgeSettings.dictInfoText[enumBatchInfoTexts.Info14], title);
            switch (typeOfProgress)
            {
                case enumTypeofProgressbar.Statusline:

                    acadStatusbar = new ProgressMeter();
                    acadStatusbar.Start(title + " : " + PurgeSettings.dictInfoText[enumBatchInfoTexts.Info49]);
                    acadStatusbar.SetLimit(total);
                    System.Windows.Forms.Application.DoEvents();

                    break;

                case enumTypeofProgressbar.NewWindow:
                    if (ProcessingStarted != null)
                    {
                        var dbpurgeEventargs = new LongProcessStartedEventArgs(
                                       title, total, true);
                        ProcessingStarted(this, dbpurgeEventargs);
                    }
                    break;

                case enumTypeofProgressbar.Nothing:
                default:
                    break;
            }
        }

        /// <summary>
        /// Advances progress by one step and returns whether cancel was asked. Statusline mode
        /// reads the message filter's flag; NewWindow mode takes Cancel as set by the handler;
        /// Nothing always gives false. cancelreqstd is overwritten on every call, so a later call
        /// can clear an earlier cancel.
        /// </summary>
        private bool DwgPurgeProgress(string msg)
        {
            bool retbool = false;
            switch (typeOfProgress)
            {
                case enumTypeofProgressbar.Statusline:
                    acadStatusbar.MeterProgress();
                    System.Windows.Forms.Application.DoEvents();
                    // msgFltr is set whenever the mode is Statusline, because both come from the
                    // same constructor branch.
                    retbool = msgFltr.bCanceled;
                    break;

                case enumTypeofProgressbar.NewWindow:
                    if (ProcessingProgressed != null)
                    {
                        var dbpurgeEventargs = new LongProcessingProgressEventArgs(msg);
                        ProcessingProgressed(this, dbpurgeEventargs);
                        retbool = dbpurgeEventargs.Cancel;
                    }
                    break;

                case enumTypeofProgressbar.Nothing:
                default:
                    //no change
                    break;
            }
            cancelreqstd = retbool;
            return retbool;

        }

        /// <summary>
        /// Ends the progress display: it stops the meter, or in NewWindow mode raises
        /// ProcessingEnded and then CloseProgressUIRequested.
        /// </summary>
        private void DwgPurgeProgressDispose()
        {
            switch (typeOfProgress)
            {
                case enumTypeofProgressbar.Statusline:
                    acadStatusbar.Stop();
                    break;

                case enumTypeofProgressbar.NewWindow:
                    if (ProcessingEnded != null)
                        this.ProcessingEnded(this, EventArgs.Empty);
                    if (this.CloseProgressUIRequested != null)
                        this.CloseProgressUIRequested(this, EventArgs.Empty);
                    break;

                case enumTypeofProgressbar.Nothing:
                default:
                    break;
            }
        }
        /// <summary>
        /// Frees _tr and _db only when a transaction was set. After StartProcess or
        /// BatchPurgeProcess, this also disposes _db, including a database handed to the
        /// constructor.
        /// </summary>
        public void Dispose()
        {
            if (_tr != null)
            {

                _tr.Dispose();
                _db.Dispose();
            }

        }


    }

}

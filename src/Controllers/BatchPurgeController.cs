/*
 * Runs the batch purge tab, where the user collects AutoCAD drawings and then purges and saves
 * them in one run. Drawings can be added by picking files, dropping files or folders, typing a
 * folder path, or taking xref paths from the xref tab. Each drawing becomes a FileItem in the
 * model's FileItemsCol and a list view row, and the two are linked by a hidden MyID column. Folder
 * scans and purges each run on a BackgroundWorker kept in bkwrkrCurrent. The model's
 * CancelBtnVisible flag locks and unlocks the controls through Model_PropertyChanged while a
 * worker runs. Option choices are read from XML settings at start and written back whenever they
 * change.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using BelneNor.Models;
using BelneNor.Other;
using static BelneNor.Other.External;
using BelneNor.Views;
using Others = BelneNor.Other.Others;

#endregion

namespace BelneNor.Controllers
{
    /// <summary>
    /// Mediates between tabBatchPurge (the view) and BatchPurgeModel, wires every UI event, and
    /// owns the workers for scanning and purging.
    /// </summary>
    public class BatchPurgeController : ITab
    {
        /// <summary>
        /// Comparer attached to the file list; the column-click handler changes its column and
        /// order before each sort.
        /// </summary>
        private readonly ListViewColumnSorter lvwColumnSorter;

        /// <summary>
        /// Key of the last list view column and of each row's matching subitem; it holds the
        /// FileItem's MyID as text, which is how a row is matched to its model item.
        /// </summary>
        private const string myid = "MyID";

        /// <summary>
        /// Characters checked by IsInvalidSuffix; any one of them in the suffix stops a purge run.
        /// </summary>
        private const string strInvalidChar = "?*<>\\/:|\"";
        /// <summary>
        /// Localized UI texts keyed by enumBatchInfoTexts, taken from PurgeSettings; every status
        /// and menu string below is read from it.
        /// </summary>
        private Dictionary<enumBatchInfoTexts, string> getdictInfoText;
        /// <summary>
        /// The worker that is running now, so the cancel button can reach it; a folder scan clears
        /// it when it ends.
        /// </summary>
        private BackgroundWorker bkwrkrCurrent;

        /// <summary>
        ///     Executes when being called from dwgpurge
        /// </summary>
        private bool iscalledfromdwgpurge;

        /// <summary>
        /// Set each time a purge starts; DoWork, CreateXrefTree and the add-xref handler read it,
        /// so they need a purge to have been started first.
        /// </summary>
        private ListofXrefsController listofxrefscntrl;
        private BatchPurgeModel model;
        /// <summary>
        /// Next MyID to hand out; it counts up as files are added and goes back to 1 when the list
        /// is cleared, so IDs are unique only within the current list.
        /// </summary>
        private int nextid = 1;
        private tabBatchPurge view;
        private string name;
        private MainController _main;
        private readonly SynchronizationContext synchronizationContext;

        /// <summary>
        /// Raised by ProcessDirectory while folders are scanned and by StartPurgeProcess for each
        /// file; adddelegates subscribes view handlers to both.
        /// </summary>
        private event UpdateProgressHandler FolderScanProgressing;
        private event UpdateProgressHandler FileItemProgressing;

        /// <summary>
        /// Raises the folder-scan event only when a handler is attached.
        /// </summary>
        protected virtual void OnFolderScanProgressing(string stat)
        {
            if (FolderScanProgressing != null)
                FolderScanProgressing(stat);
        }

        /// <summary>
        /// Raises the per-file event only when a handler is attached.
        /// </summary>
        protected virtual void OnFileItemProgressing(string stat)
        {
            if (FileItemProgressing != null)
                FileItemProgressing(stat);
        }

        /// <summary>
        /// Builds the view and model first, then subscribes to model changes and loads the info
        /// texts before Initialize, because Initialize pushes settings into the model and reads
        /// getdictInfoText for the control texts.
        /// </summary>
        public BatchPurgeController(string name, MainController main, bool callingxrfpurge = false)
        {
            lvwColumnSorter = new ListViewColumnSorter();
            this.name = name;
            _main = main;
            view = new tabBatchPurge();
            model = new BatchPurgeModel();
            synchronizationContext = SynchronizationContext.Current;
            model.PropertyChanged += Model_PropertyChanged;
            iscalledfromdwgpurge = callingxrfpurge;
            getdictInfoText = PurgeSettings.dictInfoText;
            // Adds the columns and options first, then wires the events, so handlers never see a
            // half-built column set.
            Initialize();
        }

        #region ITab Members

        public string Name
        {
            get { return name; }
        }

        public enumTabNames MyTag
        {
            get { return enumTabNames.tabPurge; }
        }

        public UserControl getMyUserControl()
        {
            return view;
        }

        /// <summary>
        /// Asks the main controller for this tab's view, typed as T, by this tab's tag.
        /// </summary>
        public T getMyView<T>()
        {
            return getMainController().getChildView<T>(MyTag);
        }

        public IModel getModel()
        {
            return model;
        }

        public MainController getMainController()
        {
            return _main;
        }

        #endregion

        /// <summary>
        /// Order matters: addcolumns creates the columns and loads options that adddelegates then
        /// binds to controls and status labels.
        /// </summary>
        private void Initialize()
        {
            addcolumns();
            adddelegates();
        }

        /// <summary>
        /// Loads the colors, save version and all option sets from XML settings, builds one list
        /// view column per main and purge option, and hooks each option's SelectionChanged to the
        /// matching handler.
        /// </summary>
        private void addcolumns()
        {
            model.PurgeColor = Others.CreateColorfromText(XMLFunctions.getValue(PurgeSettings.strColorSuccess, true));
            model.FailedColor = Others.CreateColorfromText(XMLFunctions.getValue(PurgeSettings.strColorFailed, true));
            // A missing or unknown saved version falls back to AC1027 inside getVersionfromXml.
            model.SaveVersion = getVersionfromXml(XMLFunctions.getValue(PurgeSettings.strSaveAs, true));

            foreach (var item in XMLFunctions.getTags<enumMainTags>(true))
            {
                item.SelectionChanged += maintag_SelectionChanged;
                // A selected option gets a 100-pixel column and an unselected one a zero-width
                // column; the zero width is how the rest of the code, export included, tells a
                // hidden column.
                addcolumn(item.MyTag.ToString(), item.Text, item.IsSelected ? 100 : 0, ismainitem: true);
                model.MainOptions.Add(item);
            }

            foreach (var item in XMLFunctions.getTags<enumPurgeTags>(true))
            {
                item.SelectionChanged += Hd_SelectionChanged;
                addcolumn(item.MyTag.ToString(), item.Text, item.IsSelected ? 100 : 0, ismainitem: false);
                model.PurgeOptions.Add(item);
            }

            // The ID column comes after all main and purge columns and is always zero width;
            // CreateListViewItem builds the subitems in the same order.
            addcolumn(myid, myid, 0, ismainitem: true);

            foreach (var item in XMLFunctions.getTags<enumBatchPurgeGeneralTags>(true))
            {
                item.SelectionChanged += Hd_SelectionChanged;
                model.GeneralOptions.Add(item);

                // Only general options that have a quick checkbox in the view are mirrored; the
                // checkbox Tag holds the option tag so the CheckedChanged handler can find its
                // option.
                if (view.getChkQuick(item.MyTag) != null)
                {
                    view.getChkQuick(item.MyTag).Checked = item.IsSelected;
                    view.getChkQuick(item.MyTag).Tag = item.MyTag;
                    view.getToolTip().SetToolTip(view.getChkQuick(item.MyTag), item.Text);
                    view.getChkQuick(item.MyTag).CheckedChanged += BatchPurgeController_CheckedChanged;
                }
            }

            foreach (var item in XMLFunctions.getTags<enumDrawingSaveOptions>(true))
            {
                item.SelectionChanged += Hd_SelectionChanged;
                model.SaveOptions.Add(item);
            }
        }

        /// <summary>
        /// Connects buttons, list view events, the context menu and progress events to their
        /// handlers, binds the version combo box, and then sets the localized texts.
        /// </summary>
        private void adddelegates()
        {
            view.getPurgeButton().Click += PurgeButton_Click;
            view.getBrowseFileButton().Click += BrowseFile_Click;
            view.getBrowseFolderButton().Click += BrowseFolder_Click;
            view.getCheckPastedFldrBtn().Click += FolderPastedPath_Click;
            view.getRemoveAll().Click += Menuremoveall_Click;
            view.getCancelBtn().Click += CancelButton_Click;
            view.getShowDwgInfoBtn().Click += Menushowfileinfo_Click;

            view.getCancelBtn().Visible = model.CancelBtnVisible;


            // DwgVersions is bound as key/value pairs: the text shown is the Value and
            // SelectedValue is the DwgVersion Key, which CmbDwgVersion_SelectedValueChanged casts
            // back.
            view.getCmbDwgVersion().DataSource = new BindingSource(model.DwgVersions, null);
            view.getCmbDwgVersion().DisplayMember = "Value";
            view.getCmbDwgVersion().ValueMember = "Key";
            model.DwgVersionChanged += Model_DwgVersionChanged;

            // The saved version is selected before the change handler is attached, so this first
            // selection is not written back to the settings.
            view.getCmbDwgVersion().SelectedValue = model.SaveVersion;
            view.getCmbDwgVersion().SelectedValueChanged += CmbDwgVersion_SelectedValueChanged;


            // Files Panel
            view.getTxtPastdFldr().KeyUp += BatchPurgeController_KeyUp;


            view.getFilesListView().DoubleClick += BatchPurgeController_DoubleClick;
            view.getFilesListView().DragEnter += BatchPurgeController_DragEnter;
            view.getFilesListView().DragDrop += BatchPurgeController_DragDrop;


            view.getFilesListView().ListViewItemSorter = lvwColumnSorter;
            view.getFilesListView().ColumnClick += BatchPurgeController_ColumnClick;


            // Sends folder-scan and per-file progress text to the view.
            FolderScanProgressing += view.CurrentProcessProgressing;
            FileItemProgressing += view.CurrentFileItemProgressing;

            resetStatusLabel();

            // The purge-items submenu starts empty; its entries are rebuilt each time it opens.
            var drpdwn = (ToolStripMenuItem)view.getRightClickMenu().Items["toolstripItemsToPurge"];
            drpdwn.DropDownOpening += Drpdwn_DropDownOpening;


            var menuitmselectfiles = (ToolStripMenuItem)view.getRightClickMenu().Items["toolstripSelectDrawings"];
            menuitmselectfiles.Click += BrowseFile_Click;

            var menuitmselectfldr = (ToolStripMenuItem)view.getRightClickMenu().Items["toolstripSelectFolder"];
            menuitmselectfldr.Click += BrowseFolder_Click;

            var menuitmremitem = (ToolStripMenuItem)view.getRightClickMenu().Items["toolstripRemoveItem"];
            menuitmremitem.Click += Menuremoveitem_Click;

            var menuitmrematem = (ToolStripMenuItem)view.getRightClickMenu().Items["toolstripRemoveAll"];
            menuitmrematem.Click += Menuremoveall_Click;

            var menuitmrempurged = (ToolStripMenuItem)view.getRightClickMenu().Items["toolstripRemoveAllPurged"];
            menuitmrempurged.Click += Menuremoveallpurged_Click;

            var menuitmremfailed = (ToolStripMenuItem)view.getRightClickMenu().Items["toolstripRemoveAllFailed"];
            menuitmremfailed.Click += Menuremoveallfailed_Click;

            var menuitmshowfileinfo = (ToolStripMenuItem)view.getRightClickMenu().Items["toolstripShowFileInfo"];
            menuitmshowfileinfo.Click += Menushowfileinfo_Click;


            var menuitmexport = (ToolStripMenuItem)view.getRightClickMenu().Items["toolstripExportResults"];
            // Both export entries share ExportResults and differ only in file name, filter and
            // separator.
            menuitmexport.DropDownItems["toolstripExportCSV"].Click += MenuexportCSV_Click;
            menuitmexport.DropDownItems["toolstripExportTAB"].Click += MenuexportTAB_Click;


            var menuitmhelp = (ToolStripMenuItem)view.getRightClickMenu().Items["toolstripHelp"];
            menuitmhelp.Click += MenuHelp_Click;


            // Localize
            Others.UpdateControlText(view.getPurgeButton(), enumBatchDialogTags.btnPurge, view.getToolTip());
            Others.UpdateControlText(view.getBrowseFileButton(), enumBatchDialogTags.btnSelectFiles, view.getToolTip());
            Others.UpdateControlText(view.getBrowseFolderButton(), enumBatchDialogTags.btnSelectFolder, view.getToolTip());
            Others.UpdateControlText(view.getCmbDwgVersion(), enumBatchDialogTags.cmbVersion, view.getToolTip());
            Others.UpdateControlText(view.getTxtPastdFldr(), enumBatchDialogTags.txtbxSearchPath, view.getToolTip());
            Others.UpdateControlText(view.getCheckPastedFldrBtn(), enumBatchDialogTags.btnSearchFolder, view.getToolTip());
            Others.UpdateControlText(view.getRemoveAll(), enumBatchDialogTags.btnRemoveAll, view.getToolTip());
            Others.UpdateControlText(view.getShowDwgInfoBtn(), enumBatchDialogTags.btnShowPurgeInfo, view.getToolTip());
            Others.UpdateControlText(view.getCancelBtn(), enumBatchDialogTags.btnCancel, view.getToolTip());
            Others.UpdateControlText(view.getCloseBtn(), enumBatchDialogTags.btnClose, view.getToolTip());

            // These menu entries copy the button texts after the localizing calls above, so they
            // show whatever text those calls set.
            menuitmselectfiles.Text = view.getBrowseFileButton().Text;
            menuitmselectfldr.Text = view.getBrowseFolderButton().Text;
            drpdwn.Text = getdictInfoText[enumBatchInfoTexts.Info7];
            menuitmremitem.Text = getdictInfoText[enumBatchInfoTexts.Info41];
            menuitmrematem.Text = getdictInfoText[enumBatchInfoTexts.Info42];
            menuitmexport.Text = getdictInfoText[enumBatchInfoTexts.Info43];
            menuitmrempurged.Text = getdictInfoText[enumBatchInfoTexts.Info52];
            menuitmremfailed.Text = getdictInfoText[enumBatchInfoTexts.Info53];
            menuitmshowfileinfo.Text = getdictInfoText[enumBatchInfoTexts.Info54];
            menuitmhelp.Text = getdictInfoText[enumBatchInfoTexts.Info55];
        }

        /// <summary>
        /// Refreshes the footer: a placeholder text when the list is empty, the on/off state of the
        /// subfolder, save and skip options, and an empty current-process label.
        /// </summary>
        private void resetStatusLabel()
        {
            // With rows present the drawing info label keeps its text, so counts from earlier
            // updates stay on screen.
            if (model.FileItemsCol.Count < 1)
                view.getStatusLabelDwgInfo().Text = getdictInfoText[enumBatchInfoTexts.Info8];

            setStatusTextAndColor(view.getStatusLabelDirctryInfo(), enumBatchPurgeGeneralTags.IncludeSubdir);
            setStatusTextAndColor(view.getStatusLabelSaveInfo(), model.SaveOption);
            setStatusTextAndColor(view.getStatusLabelSkipPurgedInfo(), enumBatchPurgeGeneralTags.SkipFilesPurged);
            view.getStatusLabelCrntProcess().Text = "";
        }

        // Column click handler of file listing
        private void BatchPurgeController_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Clicking the sorted column again flips the order; clicking another column sorts it
            // ascending. For example, two clicks on the same column give ascending and then
            // descending.
            if (e.Column == lvwColumnSorter.SortColumn)
            {
                if (lvwColumnSorter.Order == SortOrder.Ascending)
                    lvwColumnSorter.Order = SortOrder.Descending;
                else
                    lvwColumnSorter.Order = SortOrder.Ascending;
            }
            else
            {
                lvwColumnSorter.SortColumn = e.Column;
                lvwColumnSorter.Order = SortOrder.Ascending;
            }

            view.getFilesListView().Sort();
        }

        /// <summary>
        /// Replaces the batch list with the xref paths shown in the xref tab's tree.
        /// </summary>
        private void BtnAddXreftoBatchList_Click(object sender, EventArgs e)
        {
            var files = new List<string>();

            // Get all nodes
            foreach (TreeNode parent in listofxrefscntrl.getMyView<tabListofXrefs>().getXrefTree().Nodes)
                foreach (TreeNode child in parent.Nodes)
                    if (File.Exists(child.Text) && !files.Contains(child.Text)) files.Add(child.Text);

            // The list is cleared whatever the ClearSelection option says.
            removeallitemsfromlistview();
            updateinfo(addFilestoList(files.ToArray()));
        }

        /// <summary>
        /// Adds dropped .dwg files at once and starts a folder scan for each dropped folder; other
        /// dropped files are ignored.
        /// </summary>
        private void BatchPurgeController_DragDrop(object sender, DragEventArgs e)
        {
            var filessandfldrs = (string[])e.Data.GetData(DataFormats.FileDrop, false);

            // The extension test ignores case, so ".DWG" passes.
            var dwgfiles = filessandfldrs.Where(xx => Path.GetExtension(xx).ToLower() == ".dwg");
            var fldrs = filessandfldrs.Where(xx => Directory.Exists(xx));


            var count = addFilestoList(dwgfiles.ToArray());
            updateinfo(count);

            // Each folder runs its own Scanfolder call, and each call puts a new worker in
            // bkwrkrCurrent.
            foreach (var item in fldrs.ToArray())
                Scanfolder(item);
        }

        private void BatchPurgeController_DragEnter(object sender, DragEventArgs e)
        {
            // Only file-drop data is accepted; anything else shows the no-drop cursor.
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
                e.Effect = DragDropEffects.All;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Scans the typed folder, or shows a tooltip for one second when the path is not an
        /// existing folder.
        /// </summary>
        private void FolderPastedPath_Click(object sender, EventArgs e)
        {
            if (Directory.Exists(view.getTxtPastdFldr().Text))
            {
                Scanfolder(view.getTxtPastdFldr().Text);
            }
            else
            {
                view.getToolTip().Show(getdictInfoText[enumBatchInfoTexts.Info9], view.getTxtPastdFldr(), 1000);
            }
        }


        /// <summary>
        /// Mirrors model changes into the view: the last folder path into the text box, the run
        /// state into the controls, and the save option into its status label.
        /// </summary>
        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "LastAccsdPath":
                    view.getTxtPastdFldr().Text = model.LastAccsdPath;
                    break;
                // While a worker runs the cancel button replaces the close button; when called
                // from dwgpurge only the buttons swap and the other controls keep their state.
                case "CancelBtnVisible":
                    view.getCancelBtn().Visible = model.CancelBtnVisible;
                    view.getCloseBtn().Visible = !model.CancelBtnVisible;

                    if (iscalledfromdwgpurge)
                        break;

                    // Locks purging, the toolbar, the context menu and drag-drop so the file list
                    // cannot change while a worker reads it.
                    view.getPurgeButton().Enabled = !model.CancelBtnVisible;
                    view.getToolBarPanel().Enabled = !model.CancelBtnVisible;
                    view.getContextMenu().Enabled = !model.CancelBtnVisible;
                    view.getFilesListView().AllowDrop = !model.CancelBtnVisible;
                    view.getStatusLabelDirctryInfo().Visible = !model.CancelBtnVisible;
                    view.getStatusLabelSkipPurgedInfo().Visible = !model.CancelBtnVisible;
                    break;

                case "SaveOption":
                    setStatusTextAndColor(view.getStatusLabelSaveInfo(), model.SaveOption);
                    break;
            }
        }

        /// <summary>
        /// Only asks the worker to stop; the purge loop and the folder scan check for this between
        /// steps, so a file or folder already being processed finishes first.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            if (bkwrkrCurrent != null)
                bkwrkrCurrent.CancelAsync();
        }


        /// <summary>
        /// Rebuilds the submenu from PurgeOptions on every opening, so each check mark shows the
        /// option's current state.
        /// </summary>
        private void Drpdwn_DropDownOpening(object sender, EventArgs e)
        {
            var menuitm = (ToolStripMenuItem)sender;

            menuitm.DropDownItems.Clear();

            foreach (var item in model.PurgeOptions)
            {
                var subitem = new ToolStripMenuItem();
                subitem.Text = item.Text;
                subitem.Tag = item;
                subitem.Checked = item.IsSelected;
                subitem.Click += Drpmenu_Click;
                menuitm.DropDownItems.Add(subitem);
            }
        }

        /// <summary>
        /// Sets the option to the opposite of the entry's check mark; the item's Tag holds the
        /// Options object it was built from.
        /// </summary>
        private void Drpmenu_Click(object sender, EventArgs e)
        {
            var menuitm = (ToolStripMenuItem)sender;
            ((Options<enumPurgeTags>)menuitm.Tag).IsSelected = !menuitm.Checked;
        }

        /// <summary>
        /// Finds the general option whose tag was stored on the checkbox in addcolumns and copies
        /// the checked state into it.
        /// </summary>
        private void BatchPurgeController_CheckedChanged(object sender, EventArgs e)
        {
            var tmpchk = (CheckBox)sender;
            model.GeneralOptions.Where(c => c.MyTag == (enumBatchPurgeGeneralTags)tmpchk.Tag).First().IsSelected =
                tmpchk.Checked;
        }

        /// <summary>
        /// Selects the combo box entry whose Key matches the version the model reports.
        /// </summary>
        private void Model_DwgVersionChanged(DwgVersion mytag)
        {
            view.getCmbDwgVersion().SelectedValue = mytag;
        }

        /// <summary>
        /// Stores the chosen version in the model and writes its numeric enum value as text to the
        /// settings, which getVersionfromXml parses back on the next start.
        /// </summary>
        private void CmbDwgVersion_SelectedValueChanged(object sender, EventArgs e)
        {
            var cmb = (ComboBox)sender;
            model.SaveVersion = ((KeyValuePair<DwgVersion, string>)cmb.SelectedItem).Key;
            string ve = Convert.ToInt16(model.SaveVersion).ToString();
            XMLFunctions.setValue(PurgeSettings.strSaveAs, ve, true);
        }


        //Handle the selection info...
        private void Hd_SelectionChanged(enumPurgeTags mytag)
        {
            // Shows or hides the purge column by width and saves the choice.
            var opt = model.getOption(mytag);

            view.getFilesListView().Columns[mytag.ToString()].Width = opt.IsSelected ? 100 : 0;
            XMLFunctions.setTags(mytag, opt.IsSelected, true);
        }

        private void maintag_SelectionChanged(enumMainTags mytag)
        {
            // Shows or hides the main column by width and saves the choice.
            var opt = model.getOption(mytag);

            view.getFilesListView().Columns[mytag.ToString()].Width = opt.IsSelected ? 100 : 0;
            XMLFunctions.setTags(mytag, opt.IsSelected, true);
        }

        /// <summary>
        /// Keeps the quick checkbox in step with the option, saves it and refreshes the footer
        /// labels. Setting Checked to its current value raises no CheckedChanged, so this does not
        /// loop back through BatchPurgeController_CheckedChanged.
        /// </summary>
        private void Hd_SelectionChanged(enumBatchPurgeGeneralTags mytag)
        {
            var opt = model.getOption(mytag);

            if (view.getChkQuick(mytag) != null)
                view.getChkQuick(mytag).Checked = opt.IsSelected;

            XMLFunctions.setTags(mytag, opt.IsSelected, true);

            resetStatusLabel();
        }

        /// <summary>
        /// The model's SaveOption is set to this tag whether it was selected or cleared; the save
        /// label is updated through the SaveOption property change.
        /// </summary>
        private void Hd_SelectionChanged(enumDrawingSaveOptions mytag)
        {
            var opt = model.getOption(mytag);


            model.SaveOption = mytag;
            XMLFunctions.setTags(mytag, opt.IsSelected, true);
        }

        private void Menuremoveallpurged_Click(object sender, EventArgs e)
        {
            removepurgedfailed(enumDrawingResult.Purged);
        }

        private void Menuremoveall_Click(object sender, EventArgs e)
        {
            removeallitemsfromlistview();
        }

        /// <summary>
        /// Removes the selected rows and their model items, then reports how many went.
        /// </summary>
        private void Menuremoveitem_Click(object sender, EventArgs e)
        {
            // Read before the loop, because SelectedItems shrinks as rows are removed.
            var cnt = view.getFilesListView().SelectedItems.Count;

            // Goes backwards through the selection so removing a row does not shift the ones still
            // to visit.
            for (int i = view.getFilesListView().SelectedItems.Count - 1; i >= 0; i--)
            {
                var itm = view.getFilesListView().Items[view.getFilesListView().SelectedItems[i].Index];
                // The model item is found by the row's hidden ID; First throws if no item has that
                // ID.
                var tmpitm = model.FileItemsCol.Where(c => c.MyID == Int32.Parse(itm.SubItems[myid].Text)).First();
                model.FileItemsCol.Remove(tmpitm);
                view.getFilesListView().Items.Remove(itm);
            }

            updateinfo(cnt, false);
        }

        /// <summary>
        /// Opens Explorer with the first selected row's drawing highlighted, using the path column.
        /// </summary>
        private void BatchPurgeController_DoubleClick(object sender, EventArgs e)
        {
            if (view.getFilesListView().SelectedItems.Count != 0)
            {
                var argument = "/select, \"" +
                               view.getFilesListView()
                                   .SelectedItems[0].SubItems[enumMainTags.DwgPath.ToString()].Text + "\"";
                Process.Start(new ProcessStartInfo("explorer.exe", argument));
            }
        }

        /// <summary>
        /// Pressing Return in the path box does the same as the search-folder button.
        /// </summary>
        private void BatchPurgeController_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (Directory.Exists(view.getTxtPastdFldr().Text))
                {
                    Scanfolder(view.getTxtPastdFldr().Text);
                }
                else
                {
                    view.getToolTip().Show(getdictInfoText[enumBatchInfoTexts.Info9], view.getTxtPastdFldr(), 1000);
                }
            }
        }

        private void MenuHelp_Click(object sender, EventArgs e)
        {
            Process.Start(new ProcessStartInfo("https://help.example/purge"));
        }

        /// <summary>
        /// Comma-separated export.
        /// </summary>
        private void MenuexportCSV_Click(object sender, EventArgs e)
        {
            ExportResults("Drawing Purge Results.csv", "CSV (*.csv)|*.csv", ",");
        }

        /// <summary>
        /// Tab-separated export.
        /// </summary>
        private void MenuexportTAB_Click(object sender, EventArgs e)
        {
            ExportResults("Drawing Purge Results.txt", "TXT (*.txt)|*.txt", "\t");
        }

        /// <summary>
        /// The item is looked up by the focused row's hidden ID, so rows that share a drawing name
        /// each show their own drawing.
        /// </summary>
        private void Menushowfileinfo_Click(object sender, EventArgs e)
        {
            // Nothing happens unless a row is selected; the row read is the focused one.
            if (view.getFilesListView().SelectedItems.Count != 0)
            {
                var itm = view.getFilesListView().FocusedItem;
                var item = model.FileItemsCol.Where(c => c.MyID == Int32.Parse(itm.SubItems[myid].Text)).First();

                var cntstring = "Drawing Purge Results\n-----------------------------------------------\n";


                // Column headers are padded with dots to the longest header plus 50 characters so
                // values line up; for example, if the longest header has 12 characters every
                // header is padded to 62.
                var stringmax = 0;
                for (var i = 0; i < view.getFilesListView().Columns.Count; i++)
                    if (view.getFilesListView().Columns[i].Text.Length > stringmax)
                        stringmax = view.getFilesListView().Columns[i].Text.Length;
                stringmax += 50;

                switch (item.MyResult)
                {
                    // Not purged and failed drawings show only the name and result.
                    case enumDrawingResult.NotPurged:
                        cntstring = cntstring + item.getMainItem(enumMainTags.DwgName).Info + "\n" + item.MyResult;
                        break;

                    case enumDrawingResult.Purged:
                        var colindex = 0;

                        // Subitems are matched to headers by position, which works because
                        // CreateListViewItem builds them in column order; the hidden ID column is
                        // listed too.
                        foreach (ListViewItem.ListViewSubItem subitem in itm.SubItems)
                        {
                            cntstring = cntstring + "\n" +
                                        view.getFilesListView().Columns[colindex].Text.PadRight(stringmax, '.') +
                                        "\t| " +
                                        subitem.Text;
                            colindex++;
                        }
                        break;

                    case enumDrawingResult.Failed:
                        cntstring = cntstring + item.getMainItem(enumMainTags.DwgName).Info + "\n" + item.MyResult;
                        break;
                }

                MessageBox.Show(cntstring, "Drawing Purge Results", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
        }

        private void Menuremoveallfailed_Click(object sender, EventArgs e)
        {
            removepurgedfailed(enumDrawingResult.Failed);
        }


        /// <summary>
        /// Checks the save settings, then starts the purge worker over every listed drawing, or
        /// shows a tooltip for one and a half seconds when the list is empty.
        /// </summary>
        private void PurgeButton_Click(object sender, EventArgs e)
        {
            if (CheckValidFailed())
                return;


            if (model.FileItemsCol.Count > 0)
            {
                // Stored in the field because DoWork adds each drawing's xref list to this
                // controller's model during the run.
                listofxrefscntrl = getMainController().getChildController<ListofXrefsController>(enumTabNames.tabXrefs);
                // Removing before adding keeps the handler attached once over several runs.
                getMainController().getChildView<tabListofXrefs>(enumTabNames.tabXrefs).getBtnAddXref().Click -=
                    BtnAddXreftoBatchList_Click;
                getMainController().getChildView<tabListofXrefs>(enumTabNames.tabXrefs).getBtnAddXref().Click +=
                    BtnAddXreftoBatchList_Click;

                // Clears the xref tree before the run so CreateXrefTree shows only this run's
                // results.
                listofxrefscntrl.resetTree();
                // Shows the cancel button and, through Model_PropertyChanged, locks the other
                // controls until the run completes.
                model.CancelBtnVisible = true;


                // The bar counts files rather than percent: Maximum is the file count and each
                // report sets Value to the file's position.
                view.getProgressBar().Minimum = 0;
                view.getProgressBar().Maximum = model.FileItemsCol.Count;
                view.getProgressBar().Text = string.Format("{0} 1 of {1}", getdictInfoText[enumBatchInfoTexts.Info14],
                    model.FileItemsCol.Count);

                // Backup copy progress is shown during the run; the completed handler detaches it.
                BackUp.FileCopyProgress += view.CurrentProcessProgressing;
                // The model itself is passed to the worker, so the loop reads the same
                // FileItemsCol the list shows.
                bkwrkrCurrent = startbworkerPurge();
                bkwrkrCurrent.RunWorkerAsync(model);
            }
            else
            {
                view.getToolTip().Show(getdictInfoText[enumBatchInfoTexts.Info10], view.getLblDummy(), 1500);
            }
        }


        /// <summary>
        /// Creates a cancellable purge worker that reports progress.
        /// </summary>
        private BackgroundWorker startbworkerPurge()
        {
            var wrkr = new BackgroundWorker
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = true
            };
            wrkr.DoWork += BkwrkrPurge_DoWork;
            wrkr.ProgressChanged += BkwrkrPurge_ProgressChanged;
            wrkr.RunWorkerCompleted += BkwrkrPurge_RunWorkerCompleted;
            return wrkr;
        }

        /// <summary>
        /// Runs on the UI thread with a snapshot of the counters; citem is the item just handled,
        /// and its MyID finds the row to update.
        /// </summary>
        private void BkwrkrPurge_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            var msg = (BatchPurgeProgress)e.UserState;

            // ProgressPercentage is the file's position, from 1 to the file count.
            view.getProgressBar().Value = e.ProgressPercentage;
            view.getStatusLabelDwgInfo().Text = msg.status;
            var index = msg.citem.MyID;

            if (msg != null)
            {
                // A purged drawing gets every purge column plus the new size, time, xref count,
                // version and status, then the success image and color; any other result gets only
                // its status and the failed look.
                if (msg.citem.MyResult == enumDrawingResult.Purged)
                {
                    foreach (var item in msg.citem.PurgeItems)
                        updatelistviewinfo(index, item.myTag, msg.citem.getPurgeItem(item.myTag).Info);

                    updatelistviewinfo(index, enumMainTags.DwgNewSize, msg.citem.getMainItem(enumMainTags.DwgNewSize).Info);
                    updatelistviewinfo(index, enumMainTags.DwgTime, msg.citem.getMainItem(enumMainTags.DwgTime).Info);
                    updatelistviewinfo(index, enumMainTags.DwgXrefs, msg.citem.getMainItem(enumMainTags.DwgXrefs).Info);
                    updatelistviewinfo(index, enumMainTags.DwgVersion, msg.citem.getMainItem(enumMainTags.DwgVersion).Info);
                    updatelistviewinfo(index, enumMainTags.DwgStatus, msg.citem.getMainItem(enumMainTags.DwgStatus).Info);
                    updatelistviewdisplay(index);
                }
                else
                {
                    updatelistviewinfo(index, enumMainTags.DwgStatus, msg.citem.getMainItem(enumMainTags.DwgStatus).Info);
                    updatelistviewdisplay(index, false);
                }
            }
        }


        /// <summary>
        /// e.Result is the bool from StartPurgeProcess: true when every file was handled, false
        /// when cancelled. A run that threw, such as a failed backup copy, has no result and ends
        /// as cancelled. The xref tree is built only after a full run. Hiding the cancel button
        /// re-enables the controls through Model_PropertyChanged.
        /// </summary>
        private void BkwrkrPurge_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Detached first so later backup copies no longer write into this view.
            BackUp.FileCopyProgress -= view.CurrentProcessProgressing;
            if (e.Error == null && (bool)e.Result)
            {
                if (model.getOption(enumBatchPurgeGeneralTags.CreateListofXrefs).IsSelected)
                    CreateXrefTree();

                if (!iscalledfromdwgpurge)
                {
                    // Runs started from dwgpurge append a further note to the finished text.
                    view.getProgressBar().Text = getdictInfoText[enumBatchInfoTexts.Info1];
                }
                else
                {
                    view.getProgressBar().Text = string.Format("{0}, {1}", getdictInfoText[enumBatchInfoTexts.Info1],
                        getdictInfoText[enumBatchInfoTexts.Info72]);
                }
                view.getStatusLabelCrntProcess().Text = getdictInfoText[enumBatchInfoTexts.Info1];
            }
            else
            {
                view.getProgressBar().Text = getdictInfoText[enumBatchInfoTexts.Info2];
                view.getStatusLabelCrntProcess().Text = getdictInfoText[enumBatchInfoTexts.Info2];
            }
            model.CancelBtnVisible = false;
        }

        /// <summary>
        /// Runs on the worker thread; the bool result tells the completed handler whether every
        /// file was reached.
        /// </summary>
        private void BkwrkrPurge_DoWork(object sender, DoWorkEventArgs e)
        {
            var worker = (BackgroundWorker)sender;
            var batchmodel = (BatchPurgeModel)e.Argument;
            e.Result = StartPurgeProcess(worker, batchmodel);
        }


        /// <summary>
        /// Builds a backup name from the drawing name without its extension and a timestamp; for
        /// example, "Plan.dwg" becomes "Plan-&lt;timestamp&gt;.dwg".
        /// </summary>
        private string getBackFileName(string filename)
        {
            var timestamp = Others.GetTimestamp(DateTime.Now);
            return string.Format("{0}-{1}.dwg",
                Path.GetFileNameWithoutExtension(filename), timestamp);
        }


        /// <summary>
        /// Goes through every drawing in list order, backing it up if needed, then skipping or
        /// purging it, and reports one progress message per file. It returns false as soon as
        /// cancellation is seen and true once all files are done.
        /// </summary>
        private bool StartPurgeProcess(BackgroundWorker wrkr, BatchPurgeModel model)
        {
            // One-based position: it is the progress value, the "n of m" number and part of the
            // xref list key.
            var cnt = 1;
            // One progress object gathers the finished, skipped and failed counts for the whole
            // run.
            var prog = new BatchPurgeProgress();

            foreach (var item in model.FileItemsCol)
            {
                // With ReplaceDwg the original is overwritten, so when backup is on the copy
                // is made before the purge. The backup name adds a timestamp, so repeated runs do
                // not overwrite earlier backups.
                if (model.SaveOption == enumDrawingSaveOptions.ReplaceDwg && model.DoBackup)
                {
                    BackUp.CopyFileWithProgress(item.getMainItem(enumMainTags.DwgPath).Info,
                        model.BackupLoc + "\\" + getBackFileName(item.getMainItem(enumMainTags.DwgName).Info));
                }


                // Checked after the backup and before the purge, so a cancelled run never purges a
                // file without its backup having been made.
                if (wrkr.CancellationPending)
                    return false;

                OnFileItemProgressing(string.Format("{0} {1} of {2} | {3} | {4}", getdictInfoText[enumBatchInfoTexts.Info14],
                    cnt,
                    model.FileItemsCol.Count, item.getMainItem(enumMainTags.DwgName).Info,
                    item.getMainItem(enumMainTags.DwgOldSize).Info));

                try
                {
                    // With skip on, drawings already marked Purged or Failed are counted as
                    // skipped and left alone; NotPurged ones are always processed.
                    if (model.getOption(enumBatchPurgeGeneralTags.SkipFilesPurged).IsSelected &&
                        (item.MyResult == enumDrawingResult.Purged ||
                         item.MyResult == enumDrawingResult.Failed))
                    {
                        prog.citem = item;
                        prog.skipped++;
                    }
                    else
                    {
                        prog.citem = DoWork(item, cnt, model);

                        if (prog.citem.MyResult == enumDrawingResult.Purged)
                        {
                            prog.finished++;
                        }
                        else
                        {
                            prog.failed++;
                        }
                    }
                }
                catch (Exception ex)
                {
                    item.MyResult = enumDrawingResult.Failed;
                    item.getMainItem(enumMainTags.DwgStatus).Info = ex.Message;
                    prog.citem = item;
                    prog.failed++;
                }

                // Example: with 5 files, after the fourth where 2 were purged, 1 skipped and 1
                // failed, the status shows a total of 5 with 2, 1 and 1.
                prog.status = string.Format("{0} {1}: {2} | {3}: {4} | {5}: {6} | {7}: {8}",
                    getdictInfoText[enumBatchInfoTexts.Info29],
                    model.FileItemsCol.Count <= 1 ? getdictInfoText[enumBatchInfoTexts.Info57] : getdictInfoText[enumBatchInfoTexts.Info58],
                    model.FileItemsCol.Count,
                    getdictInfoText[enumBatchInfoTexts.Info30],
                    prog.finished, getdictInfoText[enumBatchInfoTexts.Info31], prog.skipped, getdictInfoText[enumBatchInfoTexts.Info32],
                    prog.failed);

                // A copy is sent because prog keeps changing on this thread; the copy is shallow,
                // so citem still points to the same FileItem.
                wrkr.ReportProgress(cnt++, prog.Clone());
            }

            return true;
        }


        /// <summary>
        /// Purges one drawing with PurgeFunctions and returns the updated item, marked Purged with
        /// time and xref info or Failed with the reason text.
        /// </summary>
        private FileItem DoWork(FileItem item, int pos, BatchPurgeModel model)
        {
            // The using block disposes PurgeFunctions whether the purge succeeds or throws.
            using (var dwgfile = new PurgeFunctions(item, getMainController()))
            {
                Stopwatch stopwatch = new Stopwatch();
                stopwatch.Start();


                dwgfile.BatchPurgeProgressing += view.CurrentProcessProgressing;
                // The result carries success in Item1, a failure message in Item2 and the updated
                // item in Item3.
                var result = dwgfile.BatchPurgeProcess(model, item);

                if (result.Item1)
                {
                    // On success the returned item replaces the one passed in, and that item is
                    // what the caller reports.
                    item = result.Item3;
                    item.MyResult = enumDrawingResult.Purged;

                    if (model.getOption(enumBatchPurgeGeneralTags.CreateListofXrefs).IsSelected)
                    {
                        var xreflist = dwgfile.GetXrefList();

                        if (xreflist.Count > 0)
                        {
                            // The key joins the run position and the drawing path, so the same
                            // path listed twice gets two entries; the DwgXrefs column shows how
                            // many xrefs were found.
                            listofxrefscntrl.getMyModel().XrefLists.Add(pos + "-" + item.getMainItem(enumMainTags.DwgPath).Info,
                                xreflist);
                            item.getMainItem(enumMainTags.DwgXrefs).Info = getdictInfoText[enumBatchInfoTexts.Info28] + ":" +
                                                           xreflist.Count;
                        }
                    }

                    stopwatch.Stop();
                    // Integer division drops the fraction, so 1999 ms shows as "1 sec" and
                    // anything under a second as "0 sec".
                    item.getMainItem(enumMainTags.DwgTime).Info = stopwatch.ElapsedMilliseconds/1000 + " sec";
                }
                else
                {
                    // Failure keeps the item passed in and puts the purge message into its status
                    // column.
                    item.MyResult = enumDrawingResult.Failed;
                    item.getMainItem(enumMainTags.DwgStatus).Info = result.Item2;
                }

                return item;
            }
        }


        //  Browse folders 
        private BackgroundWorker startbworkerFldr()
        {
            var wrkr = new BackgroundWorker
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = true
            };
            wrkr.ProgressChanged += BkwrkrSelectFiles_ProgressChanged;
            wrkr.RunWorkerCompleted += BkwrkrScanFolder_RunWorkerCompleted;
            wrkr.DoWork += BkwrkrScanFolder_DoWork;
            return wrkr;
        }

        private void BkwrkrSelectFiles_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            var userstatus = (string)e.UserState;
            view.getStatusLabelDwgInfo().Text = userstatus;
        }

        /// <summary>
        /// Runs on the worker thread; the subfolder option is read once here, and a fresh ProgrsMsg
        /// collects counts and paths across the whole recursion.
        /// </summary>
        private void BkwrkrScanFolder_DoWork(object sender, DoWorkEventArgs e)
        {
            var worker = (BackgroundWorker)sender;

            e.Result = ProcessDirectory((string)e.Argument,
                model.getOption(enumBatchPurgeGeneralTags.IncludeSubdir).IsSelected, new ProgrsMsg(), worker);
        }

        /// <summary>
        /// Runs on the UI thread: stops the marquee, unlocks the controls, clears the current
        /// worker and adds what was found.
        /// </summary>
        private void BkwrkrScanFolder_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            view.getProgressBar().Style = ProgressBarStyle.Continuous;
            model.CancelBtnVisible = false;
            bkwrkrCurrent = null;

            // After a cancel this still holds the drawings found before the stop, and they are
            // added to the list.
            var files = (List<string>)e.Result;

            view.getStatusLabelCrntProcess().Text = string.Format("{0} {1} {2} {3}", files.Count,
                getdictInfoText[enumBatchInfoTexts.Info58], getdictInfoText[enumBatchInfoTexts.Info59],
                model.LastAccsdPath);

            var count = addFilestoList(files.ToArray());
            updateinfo(count);
        }

        /// <summary>
        /// Walks folders depth first, collecting .dwg paths into prog.files and counting read and
        /// failed folders. All calls share one prog, so the list returned at the top holds every
        /// drawing found.
        /// </summary>
        private List<string> ProcessDirectory(string targetDirectory, bool include, ProgrsMsg prog,
            BackgroundWorker wrkr)
        {
            try
            {
                // Counted once its files are listed, so a folder that throws is only counted as
                // failed.
                var filePaths = Directory.GetFiles(targetDirectory);
                prog.successfldrindx++;

                // Once cancelled, each later call returns before adding its drawings or going into
                // subfolders.
                if (wrkr.CancellationPending)
                    return prog.files;


                OnFolderScanProgressing(string.Format("{0} {1}: {2}",
                    getdictInfoText[enumBatchInfoTexts.Info69], getdictInfoText[enumBatchInfoTexts.Info62],
                    prog.successfldrindx));

                foreach (var flpath in filePaths)
                {
                    // The extension test ignores case; each match sends a status message with the
                    // drawing, folder and failed-folder counts.
                    if (Path.GetExtension(flpath).ToLower() == ".dwg")
                    {
                        prog.files.Add(flpath);
                        prog.dwgcount++;


                        wrkr.ReportProgress(0,
                                string.Format("{0} {1} {2} | {3} : {4} {5} | {6}: {7} {8}", prog.dwgcount,
                                prog.dwgcount <= 1 ? getdictInfoText[enumBatchInfoTexts.Info57] : getdictInfoText[enumBatchInfoTexts.Info58],
                                getdictInfoText[enumBatchInfoTexts.Info59], getdictInfoText[enumBatchInfoTexts.Info63], prog.successfldrindx,
                                prog.successfldrindx <= 1 ? getdictInfoText[enumBatchInfoTexts.Info61] : getdictInfoText[enumBatchInfoTexts.Info62],
                                getdictInfoText[enumBatchInfoTexts.Info32], prog.failedfldrindx,
                                prog.failedfldrindx <= 1 ? getdictInfoText[enumBatchInfoTexts.Info61] : getdictInfoText[enumBatchInfoTexts.Info62]

                                ));
                    }
                }

                var subdirectoryEntries = Directory.GetDirectories(targetDirectory);
                // Subfolders are listed in any case but visited only when include is set.
                if (include)
                    foreach (var subdirectory in subdirectoryEntries)
                        ProcessDirectory(subdirectory, include, prog, wrkr);
            }
            catch
            {
                // A folder that cannot be read, for example because access is denied, is counted
                // as failed and the scan carries on with the next folder.
                prog.failedfldrindx++;
            }

            return prog.files;
        }

        /// <summary>
        /// Starts a scan of the chosen folder; the dialog is disposed after use.
        /// </summary>
        private void BrowseFolder_Click(object sender, EventArgs e)
        {
            var fd = new FolderBrowserDialog();

            if (fd.ShowDialog() == DialogResult.OK)
            {
                Scanfolder(fd.SelectedPath);
            }
            fd.Dispose();
        }

        /// <summary>
        /// Starts a folder scan on a new worker: a marquee bar because the total is not known, the
        /// last path set for the text box, and the cancel button shown so the controls are locked.
        /// </summary>
        private void Scanfolder(string path)
        {
            view.getProgressBar().Style = ProgressBarStyle.Marquee;

            model.LastAccsdPath = path;
            bkwrkrCurrent = startbworkerFldr();

            model.CancelBtnVisible = true;
            view.getProgressBar().Text = string.Format("{0}: {1}", getdictInfoText[enumBatchInfoTexts.Info69],
                model.LastAccsdPath);
            bkwrkrCurrent.RunWorkerAsync(path);
        }

        /// <summary>
        /// Adds the drawings picked in a multi-select file dialog.
        /// </summary>
        private void BrowseFile_Click(object sender, EventArgs e)
        {
            using (var fd = new OpenFileDialog())
            {
                fd.Title = "Select Drawing File To Read";
                fd.Multiselect = true;
                fd.Filter = "AutoCAD Drawing File *.dwg|*.dwg";

                if (fd.ShowDialog() == DialogResult.OK)
                {
                    updateinfo(addFilestoList(fd.FileNames));
                }
            }
        }

        // Common Code
        public int addFilestoList(string[] files)
        {
            if (model.getOption(enumBatchPurgeGeneralTags.ClearSelection).IsSelected)
                removeallitemsfromlistview();


            // An empty array only sets a "nothing found" status and leaves the last path as it
            // was.
            if (files.Length == 0)
            {
                view.getStatusLabelCrntProcess().Text = string.Format("{0} {1} {2}",
                    getdictInfoText[enumBatchInfoTexts.Info58], getdictInfoText[enumBatchInfoTexts.Info68],
                    model.LastAccsdPath);
                return 0;
            }

            // Directory of first drawing is last accessed path
            model.LastAccsdPath = Path.GetDirectoryName(files[0]);

            view.getStatusLabelCrntProcess().Text = string.Format("{0} {1} {2} {3} {4}", files.Length,
                files.Length <= 1 ? getdictInfoText[enumBatchInfoTexts.Info57] : getdictInfoText[enumBatchInfoTexts.Info58],
                getdictInfoText[enumBatchInfoTexts.Info33], getdictInfoText[enumBatchInfoTexts.Info60],
                model.LastAccsdPath);

            view.getProgressBar().Text = string.Format("{0} {1} {2}....", getdictInfoText[enumBatchInfoTexts.Info35], files.Length,
                files.Length <= 1 ? getdictInfoText[enumBatchInfoTexts.Info57] : getdictInfoText[enumBatchInfoTexts.Info58]);

            // The bar goes from 0 to the number of files and fills one step per added file.
            view.getProgressBar().Minimum = 0;
            view.getProgressBar().Maximum = files.Length;

            // BeginUpdate and EndUpdate keep the list from redrawing for each added row.
            view.getFilesListView().BeginUpdate();

            var cnter = 0;
            foreach (var file in files)
            {
                cnter++;
                var item = new FileItem(file);
                // The ID is set before the row is built, since CreateListViewItem writes it into
                // the hidden column.
                item.MyID = nextid++;
                model.FileItemsCol.Add(item);
                CreateListViewItem(item);
                view.getProgressBar().Value = cnter;
            }

            view.getFilesListView().EndUpdate();

            return files.Length;
        }


        /// <summary>
        /// Empties the rows and the model together, restarts IDs at 1 and refreshes the status
        /// texts.
        /// </summary>
        private void removeallitemsfromlistview()
        {
            view.getFilesListView().Items.Clear();
            model.FileItemsCol.Clear();
            nextid = 1;
            updateinfo(model.FileItemsCol.Count, false);
            resetStatusLabel();
        }

        /// <summary>
        /// Main columns are left-aligned and purge columns centered; the tag becomes the column key
        /// used to find it by name.
        /// </summary>
        private void addcolumn(string tag, string header, int colwidth, bool ismainitem)
        {
            if (ismainitem)
                view.getFilesListView()
                    .Columns.Add(tag, header, colwidth, HorizontalAlignment.Left, 20);
            else
                view.getFilesListView()
                    .Columns.Add(tag, header, colwidth, HorizontalAlignment.Center, 20);
        }

        // Updates the multiple columns  Using Generic!
        private void updatelistviewinfo<T>(int pos, T col, string msg)
        {
            var lvwitm =
                    view.getFilesListView().Items
                        .Cast<ListViewItem>()
                        .Where(c => c.SubItems[myid].Text == pos.ToString()).First();

            lvwitm.SubItems[col.ToString()].Text = msg;
        }

        /// <summary>
        /// Removes every drawing with the given result from the model and the list, then reports
        /// the count if any were removed.
        /// </summary>
        private void removepurgedfailed(enumDrawingResult tag)
        {
            var fileitems = view.getFilesListView().Items
                    .Cast<ListViewItem>();

            // Copied to a list first because the loop removes items from FileItemsCol, which the
            // query would otherwise still be reading.
            var tmpitems = model.FileItemsCol.Where(c => c.MyResult == tag).ToList();

            foreach (var fileitem in tmpitems)
            {
                model.FileItemsCol.Remove(fileitem);

                // fileitems is a lazy query over the list view, so each pass looks at the rows
                // that remain.
                var lvwitm = fileitems
                    .Where(c => c.SubItems[myid].Text == fileitem.MyID.ToString())
                    .First();

                view.getFilesListView().Items.Remove(lvwitm);
            }

            if (tmpitems.Count > 0)
                updateinfo(tmpitems.Count, false);
        }

        /// <summary>
        /// Scrolls the row into view and marks it with image 1 and the purge color on success, or
        /// image 2 and the failed color otherwise.
        /// </summary>
        private void updatelistviewdisplay(int pos, bool sucs = true)
        {
            var lvwitm = view.getFilesListView().Items
                .Cast<ListViewItem>()
                .Where(c => c.SubItems[myid].Text == pos.ToString())
                .First();

            lvwitm.EnsureVisible();
            lvwitm.ImageIndex = sucs ? 1 : 2;
            lvwitm.BackColor = sucs ? model.PurgeColor : model.FailedColor;
        }

        /// <summary>
        /// The Name lets the subitem be found by column key, which updatelistviewinfo and the
        /// filtered export depend on.
        /// </summary>
        private ListViewItem.ListViewSubItem CreateSubItems(string name, string txt)
        {
            var subitem = new ListViewItem.ListViewSubItem
            {
                Name = name,
                Text = txt
            };

            return subitem;
        }

        /// <summary>
        /// Builds a row with one subitem per main tag, then one per purge item, then the ID,
        /// matching the column order set up in addcolumns.
        /// </summary>
        private void CreateListViewItem(FileItem fileitem)
        {
            // The array has room for every main and purge tag plus one for the ID.
            var subitems =
                        new ListViewItem.ListViewSubItem[
                            Enum.GetNames(typeof(enumMainTags)).Length + Enum.GetNames(typeof(enumPurgeTags)).Length + 1];

            var cnt = 0;

            foreach (enumMainTags mytag in Enum.GetValues(typeof(enumMainTags)))
            {
                subitems[cnt] = CreateSubItems(mytag.ToString(), fileitem.getMainItem(mytag).Info);
                cnt++;
            }

            // Purge cells start empty and are filled when the drawing is purged.
            foreach (var item in fileitem.PurgeItems)
            {
                subitems[cnt] = CreateSubItems(item.myTag.ToString(), "");
                cnt++;
            }
            subitems[cnt] = CreateSubItems(myid, fileitem.MyID.ToString());


            // The first subitem becomes the row text, and image 0 marks a drawing not yet
            // processed.
            var lvwitm = new ListViewItem(subitems, 0);
            view.getFilesListView().Items.Add(lvwitm);
        }

        /// <summary>
        /// Shows the option name with a check mark or an X, and grays the label when the option is
        /// off.
        /// </summary>
        private void setStatusTextAndColor(ToolStripStatusLabel me, enumBatchPurgeGeneralTags tag)
        {
            var res = model.getOption(tag).IsSelected;

            var str = string.Format("{0}: {1}", model.getOption(tag).Text, res ? "√" : "X");
            me.Text = str;
            me.ForeColor = res ? Color.Black : Color.Gray;
        }

        /// <summary>
        /// Same text as the general version, without the color change.
        /// </summary>
        private void setStatusTextAndColor(ToolStripStatusLabel me, enumDrawingSaveOptions tag)
        {
            var res = model.getOption(tag).IsSelected;

            var str = string.Format("{0}: {1}", model.getOption(tag).Text, res ? "√" : "X");
            me.Text = str;
        }

        /// <summary>
        /// Fills the xref tree with one parent node per drawing that had xrefs and one child per
        /// xref path, then enables the add-xref button only if there is any list.
        /// </summary>
        private void CreateXrefTree()
        {
            var cnti = 0;
            var acnt = 0;

            foreach (var item in listofxrefscntrl.getMyModel().XrefLists)
            {
                // Parent keys count drawings from 0 and use image 10.
                var parent = listofxrefscntrl.getMyView<tabListofXrefs>().getXrefTree().Nodes.Add(cnti+"", item.Key, 10);

                foreach (var xrefpath in item.Value)
                {
                    // An xref file that exists gets image 0 and a missing one image 2; the child
                    // counter runs across parents, so for two drawings with 2 and 3 xrefs the
                    // children are keyed "0" to "4".
                    if (File.Exists(xrefpath))
                        parent.Nodes.Add(acnt + "", xrefpath, 0);
                    else
                        parent.Nodes.Add(acnt + "", xrefpath, 2);

                    acnt++;
                }
                cnti++;
            }
            listofxrefscntrl.getMyView<tabListofXrefs>().getBtnAddXref().Enabled = listofxrefscntrl.getMyModel().XrefLists.Count > 0;
        }


        /// <summary>
        /// Writes a summary to the status label and the progress bar: the list total plus how many
        /// were added or removed, and for additions the folder they came from.
        /// </summary>
        private void updateinfo(int count, bool isadded = true)
        {
            var emptystr = getdictInfoText[enumBatchInfoTexts.Info16];
            var changestr = isadded ? getdictInfoText[enumBatchInfoTexts.Info33] : getdictInfoText[enumBatchInfoTexts.Info34];


            // Example: removing 2 of 5 rows gives a total of 3 and a changed count of 2, with the
            // removed wording.
            var mainwin = string.Format("{0} {1}: {2} | {3}: {4}",
                getdictInfoText[enumBatchInfoTexts.Info29], model.FileItemsCol.Count <= 1 ? getdictInfoText[enumBatchInfoTexts.Info57] : getdictInfoText[enumBatchInfoTexts.Info58],
                model.FileItemsCol.Count, changestr, count);
            // Removals omit the folder part.
            var addstring = isadded ? getdictInfoText[enumBatchInfoTexts.Info60] + " " + model.LastAccsdPath : "";

            var prgwin = string.Format("{0} {1} {2} {3}", count, count <= 1 ? getdictInfoText[enumBatchInfoTexts.Info57] : getdictInfoText[enumBatchInfoTexts.Info58], changestr,
                addstring);


            // With nothing changed and an empty list, both places show the empty text.
            if (count < 1 && model.FileItemsCol.Count < 1)
            {
                mainwin = emptystr;
                prgwin = emptystr;
            }

            view.getStatusLabelDwgInfo().Text = mainwin;
            view.getProgressBar().Text = prgwin;
        }


        /// <summary>
        /// Turns the stored text into a DwgVersion; text that is not a number or a number that is
        /// not a defined value gives AC1027. For example, "abc" gives AC1027.
        /// </summary>
        private DwgVersion getVersionfromXml(string ver)
        {
            try
            {
                if (int.TryParse(ver, out int verint))
                {
                    if (Enum.IsDefined(typeof(DwgVersion), verint))
                        return (DwgVersion)verint;
                    return DwgVersion.AC1027;
                }
                return DwgVersion.AC1027;
            }
            catch
            {
                return DwgVersion.AC1027;
            }
        }


        // True when the suffix holds a character that a file name may not have.
        private bool IsInvalidSuffix(string suffix)
        {
            foreach (var x in strInvalidChar)
                if (suffix.IndexOf(x) > -1)
                    return true;

            return false;
        }

        /// <summary>
        /// Returns true when the run must not start. It switches to the settings tab and sets the
        /// matching invalid flag for each problem it finds. DontSave needs no checks. A backup
        /// folder is only needed for ReplaceDwg with backup on.
        /// </summary>
        private bool CheckValidFailed()
        {
            var isfailed = false;

            // Skipping the remaining checks leaves isfailed false.
            if (model.SaveOption == enumDrawingSaveOptions.DontSave)
                return isfailed;

            if (model.SaveOption == enumDrawingSaveOptions.ReplaceDwg && model.DoBackup)
            {
                if (!Directory.Exists(model.BackupLoc))
                {
                    getMainController()
                        .getMainView()
                        .getMainTabControl()
                        .SelectTab(getMainController().getTabPage(enumTabNames.tabBatchStngs));
                    model.IsValidBackupPath = false;
                    isfailed = true;
                }
            }


            // Saving to another folder needs that folder to exist.
            if (model.SaveOption == enumDrawingSaveOptions.SavetoDiffFolder)
            {
                if (!Directory.Exists(model.SavetoPath))
                {
                    getMainController()
                        .getMainView()
                        .getMainTabControl()
                        .SelectTab(getMainController().getTabPage(enumTabNames.tabBatchStngs));
                    model.IsValidSavePath = false;
                    isfailed = true;
                }
            }


            // Every check runs, so one call can flag several settings at once; an empty suffix is
            // not checked.
            if (model.Suffix != string.Empty)
                if (IsInvalidSuffix(model.Suffix))
                {
                    getMainController()
                        .getMainView()
                        .getMainTabControl()
                        .SelectTab(getMainController().getTabPage(enumTabNames.tabBatchStngs));
                    model.IsValidSuffix = false;
                    isfailed = true;
                }

            return isfailed;
        }

        /// <summary>
        ///     Batchpurge Progress call back class
        /// </summary>
        protected class BatchPurgeProgress
        {
            public int failed;
            public int finished;
            public string status = "";
            public int skipped;
            public FileItem citem;

            public BatchPurgeProgress()
            {
                failed = 0;
                finished = 0;
                skipped = 0;
                status = "";
                citem = null;
            }

            /// <summary>
            /// MemberwiseClone copies the counters and status, but citem still points to the same
            /// FileItem.
            /// </summary>
            public object Clone()
            {
                return MemberwiseClone();
            }
        }

        /// <summary>
        /// Writes the list, headers first, to a file chosen in a save dialog, with fields joined by
        /// the given separator.
        /// </summary>
        private void ExportResults(string flname, string fltr, string join)
        {
            var dialog = new SaveFileDialog
            {
                Title = "Choose file to save to",
                FileName = flname,
                Filter = fltr,
                FilterIndex = 0,
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop)
            };

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string[] columnHeaders;
                string[][] dataToWrite;

                // With ExportOnlySelected set, only columns with a nonzero width are written, so
                // hidden option columns and the ID column are left out; cells are filtered by the
                // same rule through each subitem's Name.
                if (model.getOption(enumBatchPurgeGeneralTags.ExportOnlySelected).IsSelected)
                {
                    columnHeaders = view.getFilesListView().Columns
                   .OfType<ColumnHeader>()
                   .Where(header => header.Width != 0)
                   .Select(header => header.Text.Trim())
                   .ToArray();

                    dataToWrite = view.getFilesListView().Items
                   .OfType<ListViewItem>()
                   .Select(lvi => lvi.SubItems
                                     .OfType<ListViewItem.ListViewSubItem>()
                                     .Where(si => view.getFilesListView().Columns[si.Name].Width != 0)
                                     .Select(si => si.Text)
                                     .ToArray())
                   .ToArray();
                }
                else
                {
                    // Otherwise every column is written, the hidden ID column included.
                    columnHeaders = view.getFilesListView().Columns
                   .OfType<ColumnHeader>()
                   .Select(header => header.Text.Trim())
                   .ToArray();

                    dataToWrite = view.getFilesListView().Items
                   .OfType<ListViewItem>()
                   .Select(lvi => lvi.SubItems
                                     .OfType<ListViewItem.ListViewSubItem>()
                                     .Select(si => si.Text)
                                     .ToArray())
                   .ToArray();

                }

                // Values are written as they are, without quoting; for headers A and B and one row
                // x and y the text is "A,B", a newline, then "x,y".
                var csv = string.Join(join, columnHeaders) + Environment.NewLine;
                foreach (string[] line in dataToWrite)
                    csv += string.Join(join, line) + Environment.NewLine;

                // Removes the newline after the last row.
                csv = csv.TrimEnd('\r', '\n');

                File.WriteAllText(dialog.FileName, csv);

                // The bar text shows where the file was saved.
                view.getProgressBar().Text = string.Format("{0} {1}", getdictInfoText[enumBatchInfoTexts.Info17], dialog.FileName);
            }
        }
    }
}

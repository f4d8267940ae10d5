/*
 * Builds the drawing purge settings tab by reading purge item options and individual xref,
 * progress and DGN settings through XMLFunctions into a DrawingPurgeSettingsModel and showing them
 * in a tabDwgPurgeSettings view. Each user change is written back through XMLFunctions. Purge
 * items are shared objects: the same Options instance sits in the model list and in the check
 * list, so Select All and Clear All change only the model. Each option's SelectionChanged event
 * re-syncs the list check and persists the tag. Radio buttons and check boxes carry their Option
 * in Tag, and their CheckedChanged handlers read it to store the new state.
 */
using BelneNor.Models;
using BelneNor.Other;
using BelneNor.Views;
using System;
using System.Linq;
using System.Windows.Forms;

namespace BelneNor.Controllers
{
    /// <summary>
    /// Implements ITab so the main controller can host this tab by its MyTag and reach its control
    /// and model.
    /// </summary>
    public class DwgSettingsController : ITab
    {
        private tabDwgPurgeSettings view;
        private DrawingPurgeSettingsModel model;
        private string name;
        private MainController _main;

        public DwgSettingsController(string name, MainController main)
        {
            this.name = name;
            this._main = main;
            view = new tabDwgPurgeSettings();
            model = new DrawingPurgeSettingsModel();
            Initialize();


        }
        /// <summary>
        /// Leaves name and _main null, so Name returns null and getMainController returns null.
        /// </summary>
        public DwgSettingsController()
        {
            view = new tabDwgPurgeSettings();
            model = new DrawingPurgeSettingsModel();
            Initialize();
        }
        public string Name
        {
            get
            {
                return name;
            }
        }

        public enumTabNames MyTag
        {
            get
            {
                return enumTabNames.tabDwgStngs;
            }
        }

        public UserControl getMyUserControl()
        {
            return this.view;
        }
        /// <summary>
        /// Delegates to the main controller's registry of child views keyed by this tab's tag, so
        /// it relies on _main having been set.
        /// </summary>
        public T getMyView<T>()
        {
            return this.getMainController().getChildView<T>(this.MyTag);
        }

        public IModel getModel()
        {
            return this.model;
        }

        public MainController getMainController()
        {
            return this._main;
        }
        private void Initialize()
        {

            // The same option object goes into the check list, with its stored state, and into the
            // model. ItemCheck is subscribed only later in this method, after the list is filled.
            foreach (Options<enumPurgeTags> o in XMLFunctions.getTags<enumPurgeTags>(false))
            {
                o.SelectionChanged += options_SelectionChanged;
                view.getPurgeCheckList().Items.Add(o, o.IsSelected);
                model.PurgeOptions.Add(o);
            }
            // Each setting is read with getInfo and bound to its control. The helpers subscribe
            // CheckedChanged before assigning Checked, so a stored true that changes the control's
            // state writes the value straight back.
            model.XrefPurgeAlways = XMLFunctions.getInfo<enumDwgPurgeOptions>(enumDwgPurgeOptions.rdXrefAlwaysPurge, false);
            updateRadioBtn(view.getRdXrefPurge(), model.XrefPurgeAlways);
            model.XrefPurgeNever = XMLFunctions.getInfo<enumDwgPurgeOptions>(enumDwgPurgeOptions.rdXrefNeverPurge, false);
            updateRadioBtn(view.getRdXrefDont(), model.XrefPurgeNever);
            model.XrefPurgePrompt = XMLFunctions.getInfo<enumDwgPurgeOptions>(enumDwgPurgeOptions.rdXrefPromptPurge, false);
            updateRadioBtn(view.getRdXrefPrompt(), model.XrefPurgePrompt);
            model.ShowPrWindow = XMLFunctions.getInfo<enumDwgPurgeOptions>(enumDwgPurgeOptions.chkShowProgressInWindow, false);
            updateRadioBtn(view.getRdShowInWindow(), model.ShowPrWindow);
            model.ShowInStatus = XMLFunctions.getInfo<enumDwgPurgeOptions>(enumDwgPurgeOptions.chkShowProgressInStatus, false);
            updateRadioBtn(view.getRdPurgePrgrsStatus(), model.ShowInStatus);
            model.ShowPopWindow = XMLFunctions.getInfo<enumDwgPurgeOptions>(enumDwgPurgeOptions.chkShowTextWindow, false);
            updateChkBox(view.getChkShowPopWindow(), model.ShowPopWindow);
            model.ShowSlctDRslt = XMLFunctions.getInfo<enumDwgPurgeOptions>(enumDwgPurgeOptions.chkShowDwgPurgeRsltsSlctd, false);
            updateChkBox(view.getChkShowSlctdRslt(), model.ShowSlctDRslt);

            // The scan check box's handler also toggles the Enabled state of the DGN options group
            // whenever its checked state changes.
            model.DGNScanAtStart = XMLFunctions.getInfo<enumDwgPurgeOptions>(enumDwgPurgeOptions.chkScanforDGNonStart, false);
            updateChkBox(view.getChkScanDGN(), model.DGNScanAtStart);
            model.DGNAtCmdLine = XMLFunctions.getInfo<enumDwgPurgeOptions>(enumDwgPurgeOptions.rdDGNFoundCommandLine, false);
            updateRadioBtn(view.getRdShowDGNCmd(), model.DGNAtCmdLine);
            model.DGNAtInfoCenter = XMLFunctions.getInfo<enumDwgPurgeOptions>(enumDwgPurgeOptions.rdDGNFoundInfoCenter, false);
            updateRadioBtn(view.getRdShowDGNInfo(), model.DGNAtInfoCenter);
            model.DGNAtStatusBar = XMLFunctions.getInfo<enumDwgPurgeOptions>(enumDwgPurgeOptions.rdDGNFoundStatusBar, false);
            updateRadioBtn(view.getRdShowDGNStatus(), model.DGNAtStatusBar);

            view.getBtnRelocateSettings().Click += btnRelocateSettingsFile_Click;
            view.getLblStngLoc().Click += lblSettingsFile_Click;
            // The label click handler reads the path from this text box, not from PurgeSettings,
            // so the shown text is what gets opened.
            view.getTxtBoxStngFileLoc().Text = PurgeSettings.fileDwgPurgeXML;
            view.getBtnSelectAll().Click += BtnSelectAll_Click;
            view.getBtnClearAll().Click += BtnClearAll_Click;
            view.getPurgeCheckList().ItemCheck += DwgSettingsController_ItemCheck<enumPurgeTags>;



            // Each control's text and tooltip are looked up by its enumBatchDialogTags key.
            Others.UpdateControlText(view.getBtnClearAll(), enumBatchDialogTags.btnClearAll, view.getToolTip());
            Others.UpdateControlText(view.getBtnSelectAll(), enumBatchDialogTags.btnSelectAll, view.getToolTip());
            Others.UpdateControlText(view.getBtnRelocateSettings(), enumBatchDialogTags.btnStngFile, view.getToolTip());
            Others.UpdateControlText(view.getLblStngLoc(), enumBatchDialogTags.lblStngFile, view.getToolTip());
            Others.UpdateControlText(view.getGrpXrfPurge(), enumBatchDialogTags.grpXrefOptions, view.getToolTip());
            Others.UpdateControlText(view.getGrpPrgrsRslt(), enumBatchDialogTags.grpPrgrsRslts, view.getToolTip());
            Others.UpdateControlText(view.getGrpPurgeItems(), enumBatchDialogTags.grpPurgeItems, view.getToolTip());
            Others.UpdateControlText(view.getGrpGenOpt(), enumBatchDialogTags.grpGenOptions, view.getToolTip());
            Others.UpdateControlText(view.getGrpScanDGNOptns(), enumBatchDialogTags.grpScanDGNMsg, view.getToolTip());
        }

        /// <summary>
        /// Opens Explorer with the settings file selected when the path exists. Otherwise it shows
        /// the Info36 text beside the text box for 2000 ms.
        /// </summary>
        private void lblSettingsFile_Click(object sender, EventArgs e)
        {
            if (System.IO.File.Exists(view.getTxtBoxStngFileLoc().Text))
                System.Diagnostics.Process.Start("explorer.exe", "/select, " + view.getTxtBoxStngFileLoc().Text);
            else
                view.getToolTip().Show(PurgeSettings.dictInfoText[enumBatchInfoTexts.Info36], view.getTxtBoxStngFileLoc(), 2000);
        }

        /// <summary>
        /// Subscribed with T as enumPurgeTags, so the cast matches the items added in Initialize.
        /// An Indeterminate new value leaves IsSelected unchanged.
        /// </summary>
        private void DwgSettingsController_ItemCheck<T>(object sender, ItemCheckEventArgs e)
        {
            Options<T> opt = (Options<T>)((CheckedListBox)sender).Items[e.Index];
            switch (e.NewValue)
            {
                case CheckState.Checked:
                    opt.IsSelected = true;
                    break;

                case CheckState.Unchecked:
                    opt.IsSelected = false;
                    break;
            }
        }

        /// <summary>
        /// Only clears the model objects. The list checks follow through options_SelectionChanged
        /// whenever an option raises that event.
        /// </summary>
        private void BtnClearAll_Click(object sender, EventArgs e)
        {
            foreach (Options<enumPurgeTags> o in this.model.PurgeOptions)
                o.IsSelected = false;
        }

        private void BtnSelectAll_Click(object sender, EventArgs e)
        {
            foreach (Options<enumPurgeTags> o in this.model.PurgeOptions)
                o.IsSelected = true;
        }

        private void btnRelocateSettingsFile_Click(object sender, EventArgs e)
        {
            // Does not move any file; it only shows the Info37 text beside the button for 4000 ms.
            this.view.getToolTip().Show(PurgeSettings.dictInfoText[enumBatchInfoTexts.Info37], this.view.getBtnRelocateSettings(), 4000);
        }

        /// <summary>
        /// Brings the list check for the option with this tag in line with its IsSelected value and
        /// stores that value with setTags.
        /// </summary>
        private void options_SelectionChanged(enumPurgeTags mytag)
        {
            // First() throws if no list item carries mytag. This holds as long as every option
            // that raises SelectionChanged was added to the list in Initialize.
            var val = view.getPurgeCheckList().Items.Cast<Options<enumPurgeTags>>().Where(c => c.MyTag == mytag).First();
            // IndexOf finds the position of the exact object returned above, since list items and
            // model options are the same instances.
            view.getPurgeCheckList().SetItemChecked(view.getPurgeCheckList().Items.IndexOf(val), val.IsSelected);
            XMLFunctions.setTags<enumPurgeTags>(mytag, val.IsSelected, false);
        }

        /// <summary>
        /// Stores the option in Tag so Rdbtn_CheckedChanged can find it, and copies the option's
        /// text and tooltip onto the button.
        /// </summary>
        private void updateRadioBtn(RadioButton rdbtn, Option<enumDwgPurgeOptions> hd)
        {
            rdbtn.Text = hd.Text;
            rdbtn.Tag = hd;
            view.getToolTip().SetToolTip(rdbtn, hd.ToolTip);
            rdbtn.CheckedChanged += Rdbtn_CheckedChanged;
            rdbtn.Checked = hd.IsSelected;
        }

        private void updateChkBox(CheckBox chkbox, Option<enumDwgPurgeOptions> hd)
        {
            chkbox.Text = hd.Text;
            chkbox.Tag = hd;
            view.getToolTip().SetToolTip(chkbox, hd.ToolTip);
            chkbox.CheckedChanged += Chkbox_CheckedChanged;
            chkbox.Checked = hd.IsSelected;
        }

        /// <summary>
        /// For example, unticking the DGN scan box sets the option to false, writes "False" under
        /// the chkScanforDGNonStart key and disables the DGN options group.
        /// </summary>
        private void Chkbox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chkbox = (CheckBox)sender;
            Option<enumDwgPurgeOptions> opt = (Option<enumDwgPurgeOptions>)chkbox.Tag;
            opt.IsSelected = chkbox.Checked;
            XMLFunctions.setValue(opt.MyTag.ToString(), opt.IsSelected.ToString(), false);
            if (opt.MyTag == enumDwgPurgeOptions.chkScanforDGNonStart)
            {
                this.view.getGrpScanDGNOptns().Enabled = opt.IsSelected;
            }

        }

        /// <summary>
        /// Fires both for the radio button that becomes checked and for the one that becomes
        /// unchecked in the same group. Each writes its own True or False, so one click stores two
        /// values.
        /// </summary>
        private void Rdbtn_CheckedChanged(object sender, EventArgs e)
        {

            RadioButton rdbtn = (RadioButton)sender;
            Option<enumDwgPurgeOptions> opt = (Option<enumDwgPurgeOptions>)rdbtn.Tag;
            opt.IsSelected = rdbtn.Checked;
            XMLFunctions.setValue(opt.MyTag.ToString(), opt.IsSelected.ToString(), false);

        }



    }

}

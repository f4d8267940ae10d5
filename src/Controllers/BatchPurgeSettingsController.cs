/*
 * Binds the batch purge settings tab to a BatchPurgeModel taken from the main controller.
 * Initialize fills three checked lists and three save radio buttons from the model's option
 * collections, wires the control events, and loads the saved colors, version and backup folder.
 * Data moves both ways: control events write into the model, and some also write settings through
 * XMLFunctions. The model's SelectionChanged, DwgVersionChanged and PropertyChanged events push
 * values back into the controls. showBackupWarning derives the visibility of the backup controls
 * and warning label from DoBackup and SaveOption, and runs at startup and whenever either property
 * is reported changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using System.IO;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using BelneNor.Models;
using BelneNor.Other;
using System.Drawing;
using System.Diagnostics;

namespace BelneNor.Controllers
{
    /// <summary>
    /// Controller Class for the Controller
    /// </summary>
    public class BatchPurgeSettingsController : ITab
    {
        #region Object declaration

        /// <summary>
        /// The control this controller fills and listens to; it is created in the constructor and
        /// returned by getMyUserControl.
        /// </summary>
        private BelneNor.Views.tabBatchPurgeSettings view;
        /// <summary>
        /// Source and sink of every setting on this tab; Initialize subscribes to its events, so it
        /// must be set before Initialize runs.
        /// </summary>
        private BatchPurgeModel model;
        private MainController _main;
        private string name;
        /// <summary>
        /// Characters shown on a second line of the suffix error tooltip after the Info39 text; in
        /// this class they are only displayed.
        /// </summary>
        private const string invalid = @"?*<>\/:|""";

        #endregion Object declaration

        #region Constructors/Destructors

        /// <summary>
        /// Constructor
        /// </summary>
        public BatchPurgeSettingsController(string name, MainController main)
        {
            this.name = name;
            this.view = new BelneNor.Views.tabBatchPurgeSettings();
            _main = main;
            // The model is looked up under the tabPurge tag rather than this tab's own
            // tabBatchStngs tag, so this tab edits the model registered for the purge tab.
            model = main.getModel<BatchPurgeModel>(enumTabNames.tabPurge);
            // Initialize needs both view and model, so it runs after both fields are set.
            Initialize();
        }

        #endregion Constructors/Destructors

        #region ITab Members

        public string Name { get { return name; } }

        public enumTabNames MyTag { get { return enumTabNames.tabBatchStngs; } }

        public UserControl getMyUserControl()
        {
            return view;
        }

        public T getMyView<T>()
        {
            // Views are resolved through the main controller by this tab's tag, tabBatchStngs.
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

        #endregion ITab Members

        #region Methods

        /// <summary>
        /// To initialize the list + set model to list bindings
        /// </summary>
        private void Initialize()
        {
            //Populate the CheckedListbox with model data - Purge items
            foreach (Options<enumPurgeTags> hd in model.PurgeOptions)
            {
                // SelectionChanged lets the check box follow model-side changes such as those made
                // by Select All and Clear All.
                hd.SelectionChanged += Hd_SelectionChanged;
                view.getPurgeCheckList().Items.Add(hd, hd.IsSelected);
            }

            //Populate the CheckedListbox with model data - Main Items
            foreach (Options<enumMainTags> hd in model.MainOptions)
            {
                // Main items get no SelectionChanged handler, so only user clicks, through
                // ItemCheck, keep these options and the list in step.
                view.getMainCheckList().Items.Add(hd, hd.IsSelected);
            }

            //Populate the CheckedListbox with model data - General Items
            foreach (Options<enumBatchPurgeGeneralTags> hd in model.GeneralOptions)
            {
                hd.SelectionChanged += Hd_SelectionChanged;
                if (hd.MyTag == enumBatchPurgeGeneralTags.AuditDatabase)
                {
                    // The audit item becomes a normal checkable entry only when the host's major
                    // version is above 19.
                    if (Autodesk.AutoCAD.ApplicationServices.Core.Application.Version.Major > 19)
                    {
                        //AutoCAD 2015 and above. Allow .dwg audit
                        view.getGeneralCheckList().Items.Add(hd, hd.IsSelected);
                    }
                    else
                    {
                        //Older AutoCAD versions: show extra note next to the "Audit DWG" checkbox
                        hd.Text = PurgeSettings.dictInfoText[enumBatchInfoTexts.Info71];
                        // The item can never be checked, so a stored choice is dropped; the list
                        // is not filled yet, so the handler is off while it changes.
                        hd.SelectionChanged -= Hd_SelectionChanged;
                        hd.IsSelected = false;
                        hd.SelectionChanged += Hd_SelectionChanged;
                        // Added as Indeterminate; Controller_ItemCheck stops any item whose
                        // current state is Indeterminate from changing, so this entry stays
                        // disabled.
                        view.getGeneralCheckList().Items.Add(hd, CheckState.Indeterminate);
                    }
                }
                else
                {
                    view.getGeneralCheckList().Items.Add(hd, hd.IsSelected);
                }
            }

            //Initialize the save options
            foreach (Options<enumDrawingSaveOptions> hd in model.SaveOptions)
            {
                // Each save option is bound to its radio button by tag; a tag outside these three
                // cases leaves that option without a button.
                switch (hd.MyTag)
                {
                    case enumDrawingSaveOptions.ReplaceDwg:
                        updateRadioBtn(view.getRdReplace(), hd);
                        break;
                    case enumDrawingSaveOptions.SavetoDiffFolder:
                        updateRadioBtn(view.getRdSaveFldr(), hd);
                        break;
                    case enumDrawingSaveOptions.DontSave:
                        updateRadioBtn(view.getRdDontSave(), hd);
                        break;
                    default:
                        break;
                }
            }
            // Controller_ItemCheck casts list items to Options<T>, so each list's type argument
            // must match the option type it was filled with above.
            view.getPurgeCheckList().ItemCheck += Controller_ItemCheck<enumPurgeTags>;
            view.getMainCheckList().ItemCheck += Controller_ItemCheck<enumMainTags>;
            view.getGeneralCheckList().ItemCheck += Controller_ItemCheck<enumBatchPurgeGeneralTags>;

            view.getBtnSaveFldr().Click += btnSaveFldr_Click;
            view.getBtnBackupFldr().Click += btnBackupFldr_Click;
            view.getBtnSelectAll().Click += ButtonSelectAll_Click;
            view.getBtnClearAll().Click += ButtonClearAll_Click;
            view.getBtnColorPurged().Click += ButtonPurgeColor_Click;
            view.getBtnColorFailed().Click += ButtonFailedColor_Click;
            view.getBtnColorReset().Click += ButtonResetColor_Click;
            view.getBtnRelocateSettings().Click += ButtonRelocStngFile_Click;
            view.getLblStngLoc().Click += lblSettingsFile_Click;

            // The stored colors are shown here at startup; later changes reach the buttons through
            // Model_PropertyChanged.
            view.getBtnColorPurged().BackColor = model.PurgeColor;
            view.getBtnColorFailed().BackColor = model.FailedColor;
            view.getTxtBoxStngFileLoc().Text = PurgeSettings.fileBatchPurgeXML;

            // With Key as value member and Value as display member, SelectedValue is the
            // DwgVersion key and SelectedItem is the whole key/value pair.
            view.getCmbVersions().DataSource = new BindingSource(model.DwgVersions, null);
            view.getCmbVersions().DisplayMember = "Value";
            view.getCmbVersions().ValueMember = "Key";

            model.DwgVersionChanged += Model_DwgVersionChanged;
            model.PropertyChanged += Model_PropertyChanged;
            // Set before SelectedValueChanged is attached, so loading the stored version does not
            // run Version_SelectedValueChanged and rewrite the setting.
            view.getCmbVersions().SelectedValue = model.SaveVersion;
            view.getCmbVersions().SelectedValueChanged += Version_SelectedValueChanged;

            view.getTxtBoxSuffix().TextChanged += Suffix_TextChanged;
            view.getTxtBoxSaveFldr().TextChanged += SaveToFolder_TextChanged;
            view.getTxtBoxBackupFldr().TextChanged += BackupFolder_TextChanged;
            // TextChanged is already attached, so a loaded value that differs from the box's text
            // runs BackupFolder_TextChanged, which copies it into model.BackupLoc and writes it
            // back to the settings.
            view.getTxtBoxBackupFldr().Text = XMLFunctions.getValue(PurgeSettings.strBackupLoc, true);

            Others.UpdateControlText(view.getBtnClearAll(), enumBatchDialogTags.btnClearAll, view.getToolTip());
            Others.UpdateControlText(view.getBtnSelectAll(), enumBatchDialogTags.btnSelectAll, view.getToolTip());
            Others.UpdateControlText(view.getBtnColorPurged(), enumBatchDialogTags.btnSuccessColor, view.getToolTip());
            Others.UpdateControlText(view.getBtnColorFailed(), enumBatchDialogTags.btnFailedColor, view.getToolTip());
            Others.UpdateControlText(view.getBtnColorReset(), enumBatchDialogTags.btnResetColor, view.getToolTip());
            Others.UpdateControlText(view.getBtnRelocateSettings(), enumBatchDialogTags.btnStngFile, view.getToolTip());
            Others.UpdateControlText(view.getCmbVersions(), enumBatchDialogTags.cmbVersion, view.getToolTip());
            Others.UpdateControlText(view.getBtnSaveFldr(), enumBatchDialogTags.btnSaveFolder, view.getToolTip());
            Others.UpdateControlText(view.getBtnBackupFldr(), enumBatchDialogTags.btnBackupFolder, view.getToolTip());
            Others.UpdateControlText(view.getTxtBoxSuffix(), enumBatchDialogTags.txtbxSuffix, view.getToolTip());
            Others.UpdateControlText(view.getLblStngLoc(), enumBatchDialogTags.lblStngFile, view.getToolTip());
            Others.UpdateControlText(view.getLblSuffix(), enumBatchDialogTags.lblSuffix, view.getToolTip());
            Others.UpdateControlText(view.getLblVersion(), enumBatchDialogTags.lblVersion, view.getToolTip());
            Others.UpdateControlText(view.getLblWarning(), enumBatchDialogTags.lblWarning, view.getToolTip());
            Others.UpdateControlText(view.getGrpPurge(), enumBatchDialogTags.grpPurgeItems, view.getToolTip());
            Others.UpdateControlText(view.getGrpGenOptns(), enumBatchDialogTags.grpGenOptions, view.getToolTip());
            Others.UpdateControlText(view.getGrpSavePurge(), enumBatchDialogTags.grpSavePurge, view.getToolTip());

            // Sets the first visibility of the warning label and backup controls from the values
            // the model loaded.
            showBackupWarning();
        }

        /// <summary>
        /// Folder select dialog to select backup location
        /// </summary>
        private void btnBackupFldr_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fd = new FolderBrowserDialog();
            if (fd.ShowDialog() == DialogResult.OK)
            {
                model.BackupLoc = fd.SelectedPath;
                // Setting the text raises BackupFolder_TextChanged, which stores the same path
                // again and persists it.
                view.getTxtBoxBackupFldr().Text = model.BackupLoc;
                // Checking Replace runs Btn_CheckedChanged, which makes ReplaceDwg the model's
                // SaveOption; the backup folder controls are shown only with that option.
                view.getRdReplace().Checked = true;
            }
        }

        private void lblSettingsFile_Click(object sender, EventArgs e)
        {

            // Uses the path in the text box, which Initialize filled from
            // PurgeSettings.fileBatchPurgeXML.
            if (File.Exists(view.getTxtBoxStngFileLoc().Text))
            {
                // explorer.exe with "/select," opens the containing folder with the file
                // highlighted.
                Process.Start(new ProcessStartInfo("explorer.exe", "/select, " + view.getTxtBoxStngFileLoc().Text));
            }
            else
            {
                // The duration is in milliseconds, so the tip stays for two seconds.
                view.getToolTip().Show(PurgeSettings.dictInfoText[enumBatchInfoTexts.Info36], view.getTxtBoxStngFileLoc(), 2000);
            }
        }

        private void ButtonRelocStngFile_Click(object sender, EventArgs e)
        {
            // Only shows an information tip for three seconds; no file is moved here.
            view.getToolTip().Show(PurgeSettings.dictInfoText[enumBatchInfoTexts.Info37], view.getBtnRelocateSettings(), 3000);
        }

        private void ButtonResetColor_Click(object sender, EventArgs e)
        {
            // When the model reports these property changes, Model_PropertyChanged repaints both
            // buttons and saves the colors as HTML strings.
            model.PurgeColor = ColorTranslator.FromHtml("#EFFBF2");
            model.FailedColor = ColorTranslator.FromHtml("#F6D8CE");
        }

        private void ButtonFailedColor_Click(object sender, EventArgs e)
        {
            // getColor returns the current color when the dialog is cancelled, so a cancel
            // reassigns the same value.
            model.FailedColor = getColor(model.FailedColor);
        }

        private void ButtonPurgeColor_Click(object sender, EventArgs e)
        {
            model.PurgeColor = getColor(model.PurgeColor);
        }

        private Color getColor(Color clr)
        {
            // Preset swatches placed in the dialog's custom colors area.
            int[] customColors =
                            {0xFFFFFF,0xFFC0C0,0xFFE0C0,0xFFFFC0,
                             0xC0FFC0,0xC0FFFF,0xC0C0FF,0xFFC0FF,
                             0xE0E0E0,0xFF8080,0xFFC080,0xFFFF80,
                             0x80FF80,0x80FFFF,0x8080FF,0xFF80FF};

            ColorDialog picker = new ColorDialog();
            picker.CustomColors = customColors;
            if (picker.ShowDialog() == DialogResult.OK)
            {
                clr = picker.Color;
            }
            // The dialog is disposed after its Color is read; on cancel clr still holds the
            // caller's value.
            picker.Dispose();
            return clr;
        }

        private void SaveToFolder_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke updates the model; feedback on a bad path arrives later through the
            // IsValidSavePath property change.
            model.SavetoPath = view.getTxtBoxSaveFldr().Text;
        }

        private void BackupFolder_TextChanged(object sender, EventArgs e)
        {
            model.BackupLoc = view.getTxtBoxBackupFldr().Text;
            // Persisted on every text change, including changes made by code such as in Initialize
            // and btnBackupFldr_Click.
            XMLFunctions.setValue(PurgeSettings.strBackupLoc, model.BackupLoc, true);
        }

        private void Suffix_TextChanged(object sender, EventArgs e)
        {
            // Whether the suffix is valid is reported back through IsValidSuffix in
            // Model_PropertyChanged.
            model.Suffix = view.getTxtBoxSuffix().Text;
        }

        /// <summary>
        /// Model Property changed listener
        /// </summary>
        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Property names are matched as literal strings, so a renamed model property stops
            // reaching its case here with no error.
            switch (e.PropertyName)
            {
                case "PurgeColor":
                    {
                        view.getBtnColorPurged().BackColor = model.PurgeColor;
                        // ToHtml writes the color as an HTML color string, the same form
                        // ButtonResetColor_Click reads back with FromHtml.
                        XMLFunctions.setValue(PurgeSettings.strColorSuccess, ColorTranslator.ToHtml(model.PurgeColor), true);
                    }
                    break;

                case "FailedColor":
                    {
                        view.getBtnColorFailed().BackColor = model.FailedColor;
                        XMLFunctions.setValue(PurgeSettings.strColorFailed, ColorTranslator.ToHtml(model.FailedColor), true);
                    }
                    break;

                case "IsValidSavePath":
                    {
                        // Only the invalid case gives feedback: a two-second tip on the box, and
                        // focus moves back to it.
                        if (!model.IsValidSavePath)
                        {
                            view.getToolTip().Show(PurgeSettings.dictInfoText[enumBatchInfoTexts.Info38], view.getTxtBoxSaveFldr(), 2000);
                            view.getTxtBoxSaveFldr().Focus();
                        }
                    }
                    break;

                case "IsValidBackupPath":
                    {
                        if (!model.IsValidBackupPath)
                        {
                            view.getToolTip().Show(PurgeSettings.dictInfoText[enumBatchInfoTexts.Info76], view.getTxtBoxBackupFldr(), 3000);
                            view.getTxtBoxBackupFldr().Focus();
                        }
                    }
                    break;

                case "IsValidSuffix":
                    {
                        if (!model.IsValidSuffix)
                        {
                            // The tip shows the Info39 text with the forbidden characters from
                            // invalid on a second line.
                            view.getToolTip().Show(PurgeSettings.dictInfoText[enumBatchInfoTexts.Info39] + "\n" + invalid, view.getTxtBoxSuffix(), 2000);
                            view.getTxtBoxSuffix().Focus();
                        }
                    }
                    break;

                case "DoBackup":
                    {
                        // DoBackup and SaveOption both feed showBackupWarning, so a change to
                        // either one recomputes the visibility.
                        showBackupWarning();
                    }
                    break;

                case "SaveOption":
                    {
                        showBackupWarning();
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Model for Backup Warning Visibility
        /// </summary>
        private void showBackupWarning()
        {
            // Example: DoBackup true with ReplaceDwg shows the backup folder button and box and
            // hides the warning; DoBackup false with ReplaceDwg shows only the warning; any other
            // save option hides all three controls.
            if (model.DoBackup)
            {
                //Hide the warning label below backup
                view.getLblWarning().Visible = false;

                //Unhide the Backup details if "Replace dwg was chosen"
                if (model.SaveOption == enumDrawingSaveOptions.ReplaceDwg)
                {
                    view.getBtnBackupFldr().Visible = true;
                    view.getTxtBoxBackupFldr().Visible = true;
                }
                else
                {
                    view.getBtnBackupFldr().Visible = false;
                    view.getTxtBoxBackupFldr().Visible = false;
                }
            }
            else
            {
                //If "Replace dwg was chosen"
                if (model.SaveOption == enumDrawingSaveOptions.ReplaceDwg)
                {
                    view.getLblWarning().Visible = true;
                    view.getBtnBackupFldr().Visible = false;
                    view.getTxtBoxBackupFldr().Visible = false;
                }
                else
                {
                    view.getLblWarning().Visible = false;
                    view.getBtnBackupFldr().Visible = false;
                    view.getTxtBoxBackupFldr().Visible = false;
                }
            }
        }

        /// <summary>
        /// Selects all the check list.
        /// </summary>
        private void ButtonSelectAll_Click(object sender, EventArgs e)
        {
            foreach (var item in model.PurgeOptions)
            {
                // Each IsSelected change raises SelectionChanged. Hd_SelectionChanged then
                // updates the matching check box, so the list follows the model.
                item.IsSelected = true;
            }
        }

        /// <summary>
        /// Clears all the check list.
        /// </summary>
        private void ButtonClearAll_Click(object sender, EventArgs e)
        {
            // Same path as Select All: each cleared option unticks its box through
            // Hd_SelectionChanged.
            foreach (var item in model.PurgeOptions)
            {
                item.IsSelected = false;
            }
        }

        /// <summary>
        /// Change the Model when user change OR Change model from outside.
        /// </summary>
        private void Hd_SelectionChanged(enumPurgeTags mytag)
        {
            // Finds the list entry by tag; First throws InvalidOperationException if no entry has
            // that tag, so the option must already be in the list.
            Options<enumPurgeTags> hd = view.getPurgeCheckList().Items.Cast<Options<enumPurgeTags>>().Where(c => c.MyTag == mytag).First();
            // SetItemChecked raises ItemCheck, so Controller_ItemCheck runs and assigns the same
            // IsSelected value back to the option.
            view.getPurgeCheckList().SetItemChecked(view.getPurgeCheckList().Items.IndexOf(hd), hd.IsSelected);
        }

        /// <summary>
        /// Change the Model When user change OR Change Model from outside.
        /// </summary>
        void Hd_SelectionChanged(enumBatchPurgeGeneralTags mytag)
        {
            // For the disabled audit entry, the ItemCheck raised by SetItemChecked finds the
            // current state Indeterminate, so Controller_ItemCheck keeps it Indeterminate with
            // IsSelected false.
            Options<enumBatchPurgeGeneralTags> hd = view.getGeneralCheckList().Items.Cast<Options<enumBatchPurgeGeneralTags>>().Where(c => c.MyTag == mytag).First();
            view.getGeneralCheckList().SetItemChecked(view.getGeneralCheckList().Items.IndexOf(hd), hd.IsSelected);
        }

        /// <summary>
        /// Change UI Controller when Model changes
        /// </summary>
        private void Model_DwgVersionChanged(DwgVersion mytag)
        {
            // A different SelectedValue raises SelectedValueChanged, so
            // Version_SelectedValueChanged writes the same version back to the model and saves it.
            view.getCmbVersions().SelectedValue = mytag;
        }

        /// <summary>
        /// If User Change ComboboxSelectedValue
        /// </summary>
        private void Version_SelectedValueChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            // SelectedItem is a KeyValuePair because of the dictionary BindingSource set up in
            // Initialize.
            model.SaveVersion = ((KeyValuePair<DwgVersion, string>)cmb.SelectedItem).Key;

            //Save the default value into settings
            string val = ((int)model.SaveVersion).ToString();
            // The version is stored as the text of its enum's underlying integer, which is the
            // form the settings key holds.
            XMLFunctions.setValue(PurgeSettings.strSaveAs, val, true);
        }

        /// <summary>
        /// Folder select dialog to select the save path.
        /// </summary>
        private void btnSaveFldr_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fd = new FolderBrowserDialog();
            if (fd.ShowDialog() == DialogResult.OK)
            {
                model.SavetoPath = fd.SelectedPath;
                // Setting the text also runs SaveToFolder_TextChanged, which assigns the same path
                // to the model again.
                view.getTxtBoxSaveFldr().Text = model.SavetoPath;
                // Checking this button runs Btn_CheckedChanged, making SavetoDiffFolder the
                // model's SaveOption to match the chosen folder.
                view.getRdSaveFldr().Checked = true;
            }
        }

        /// <summary>
        /// Initialize Radio Buttons
        /// </summary>
        private void updateRadioBtn(RadioButton rdbtn, Options<enumDrawingSaveOptions> hd)
        {
            // Initial Text Values
            rdbtn.Text = hd.Text;

            // Save the hd options in the tag so that the CheckedChanged can use this value
            rdbtn.Tag = hd;

            //Change the model if user changes this
            rdbtn.CheckedChanged += Btn_CheckedChanged<enumDrawingSaveOptions>;

            //Update the UI with the model values.
            rdbtn.Checked = hd.IsSelected;
            // Only a selected option sets SaveOption, so the model takes the last selected option
            // in SaveOptions order; if none is selected, SaveOption keeps its prior value.
            if (hd.IsSelected)
            {
                model.SaveOption = hd.MyTag;
            }
        }

        /// <summary>
        /// When user selects/ unselects checklist
        /// </summary>
        void Btn_CheckedChanged<T>(object sender, EventArgs e)
        {
            // Only buttons set up by updateRadioBtn carry an options object in Tag, which the next
            // cast relies on.
            RadioButton rdbtn = (RadioButton)sender;

            // Get model based optiosn. So that we can update Text/ Notes accordingly
            Options<enumDrawingSaveOptions> hd = (Options<enumDrawingSaveOptions>)rdbtn.Tag;
            // Runs both for the button being checked and for the one being unchecked, so each
            // option's IsSelected mirrors its own button.
            hd.IsSelected = rdbtn.Checked;

            //Change the model
            model.SaveOption = hd.MyTag;
        }

        /// <summary>
        /// Method to perform on any 'Checked List Check + UnCheck'
        /// </summary>
        void Controller_ItemCheck<T>(object sender, ItemCheckEventArgs e)
        {
            // The item is cast to Options<T>, so T must be the tag type the sending list was
            // filled with.
            var opt = (Options<T>)((CheckedListBox)sender).Items[e.Index];

            //Disabled items stay disabled
            if (e.CurrentValue == CheckState.Indeterminate)
            {
                // Example: the audit entry on an older host is Indeterminate; a click that would
                // make it Checked is set back to Indeterminate, and its option stays unselected.
                opt.IsSelected = false;
                e.NewValue = CheckState.Indeterminate;
            }
            else
            {
                //Check Manual Operations 
                switch (e.NewValue)
                {
                    //Transition from Unchedked to Checked
                    case CheckState.Checked:
                        // Any state other than Indeterminate going to Checked marks the option
                        // selected, which also raises its SelectionChanged where a handler is
                        // attached.
                        opt.IsSelected = true;
                        break;

                    //Transition from Checked to Unchecked
                    case CheckState.Unchecked:
                        // Going to Unchecked clears the option; for a purge item this is the same
                        // path Clear All takes from the model side.
                        opt.IsSelected = false;
                        break;
                    // A move to Indeterminate from a normal state leaves the model unchanged.
                    case CheckState.Indeterminate:
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion Methods

    }
}

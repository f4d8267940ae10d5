using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;

using Autodesk.AutoCAD.ApplicationServices;

using BelneNor.Models;
using BelneNor.Other;
using BelneNor.Views;

namespace BelneNor.Controllers
{
    /// <summary>
    /// Controller which operates on Tab - About
    /// </summary>
    public class AboutPageController : ITab
    {
        #region PRIVATE_VARIABLES

        /// <summary>
        /// Instance of the View to interact
        /// </summary>
        private tabAbout view;

        /// <summary>
        /// Instance of the Model to interact
        /// </summary>
        private BatchPurgeModel model;

        /// <summary>
        /// Name of the controller
        /// </summary>
        private string name;

        /// <summary>
        /// Instance of the MainController
        /// </summary>
        MainController _main;

        /// <summary>
        /// Constant for basic information
        /// </summary>
        const string strmyinfo = "Sample Author";

        /// <summary>
        /// Constant for my email ID
        /// </summary>
        const string strmymail = "author@mail.example";
        #endregion

        /// <summary>
        /// Constructor Initializer
        /// </summary>
        /// <param name="name">Name of the Tab</param>
        /// <param name="main">Instance of MainController</param>
        public AboutPageController(string name, MainController main)
        {
            this.name = name;
            _main = main;
            // The About tab has no model of its own. It shares the purge tab's BatchPurgeModel, so
            // that tab must be registered with the main controller first.
            model = _main.getModel<BatchPurgeModel>(enumTabNames.tabPurge);
            //Create View Instance
            view = new tabAbout(); 
            //Attach Property Changed Handler
            model.PropertyChanged += Model_PropertyChanged;
            // bool.Parse throws FormatException if the stored text is not "True" or "False",
            // case-insensitive.
            model.DoBackup = bool.Parse(XMLFunctions.getValue(PurgeSettings.strDisableBackup, true));
            model.CheckINDEXCTL = bool.Parse(XMLFunctions.getValue(PurgeSettings.strCheckIndex, true));
            //Set the default values for views
            Initialize();
        }

        /// <summary>
        /// Get the Name of the Controller
        /// </summary>
        public string Name
        {
            get { return name; }
        }

        /// <summary>
        /// Get the Enum Value of the Tab
        /// </summary>
        public enumTabNames MyTag
        {
            get { return enumTabNames.tabAbout; }
        }

        /// <summary>
        /// For getting Winform type View
        /// </summary>
        /// <returns>Winform Type View</returns>
        public UserControl getMyUserControl() { return view; }

        /// <summary>
        /// Generic type for data type View
        /// </summary>
        /// <typeparam name="T">Type of View</typeparam>
        /// <returns>Instance to View</returns>
        public T getMyView<T>()
        { return getMainController().getChildView<T>(MyTag); }

        /// <summary>
        /// Get the Model for the Tab
        /// </summary>
        /// <returns></returns>
        public IModel getModel() { return model; }

        /// <summary>
        /// Gets the Main Controller Ref
        /// </summary>
        /// <returns></returns>
        public MainController getMainController() { return _main; }

        /// <summary>
        /// when the properties change in Model, it gets triggered and updated the View
        /// </summary>
        /// <param name="sender">sender Trigger</param>
        /// <param name="e">event argument for what has been changed</param>
        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            //Code for Whenever the Value of the field/database value has been changed:
            switch (e.PropertyName)
            {
                // The warning label is visible exactly when backup is off.
                case "DoBackup":
                    //For DoBackup
                    view.gettxtDisableWarning().Visible = !model.DoBackup;
                    break;
                // This must match the name raised by CheckINDEXCTL, which differs from the
                // property name.
                case "IgnoreINDEXCTL":
                    //For IgnoreIndexCTL
                    view.gettxtINDEXWarning().Visible = !model.CheckINDEXCTL;
                    break;
                // While the cancel button is visible, the folder reset and backup toggle are
                // disabled.
                case "CancelBtnVisible":
                    //For Cancel btnVisible
                    view.getbtnResetFolder().Enabled = !model.CancelBtnVisible;
                    view.getchkDisableBackup().Enabled = !model.CancelBtnVisible;
                    break;
                default:
                    //Do Nothing
                    break;
            }
        }

        /// <summary>
        /// For Initializing the view with model data
        /// </summary>
        private void Initialize()
        {
            //Version Info
            view.getlblVersion().Text = string.Format("{0}\nVersion: {1}\n{2}\n{3}\nemail: {4}",
                PurgeSettings.strAppName, PurgeSettings.fvi.FileVersion, PurgeSettings.fvi.CompanyName, strmyinfo, strmymail);

            // The data source is bound first, then DisplayMember and ValueMember are set.
            // SelectedValue is assigned only after ValueMember, so it matches against the
            // dictionary values.
            view.getcmbLang().DataSource = new BindingSource(PurgeSettings.dictLanguages, null);

            view.gettxtFoldrLoc().Text = PurgeSettings.folderStngs;

            view.getcmbLang().DisplayMember = "Key";
            view.getcmbLang().ValueMember = "Value";
            // This throws KeyNotFoundException if the default language is not a key in
            // dictLanguages.
            view.getcmbLang().SelectedValue = PurgeSettings.dictLanguages[PurgeSettings.strdefaultlang];
            // Handlers are attached after the initial selection, so loading the saved language
            // does not count as a user change.
            view.getcmbLang().SelectedValueChanged += cmbLanguage_SelectedValueChanged;
            view.getlblHelp().Click += lblHelp_Click;
            view.getlblDonate().Click += lblDonate_Click;
            view.getbtnResetFolder().Click += btnResetFolder_Click;
            view.getlblFldrLoc().Click += lblFolderLoc_Click;

            //For backup files option
            view.getchkDisableBackup().Checked = model.DoBackup;
            // The checkboxes are set before their CheckedChanged handlers are attached, so loading
            // the saved state does not write the same values back to the settings file.
            view.getchkIgnoreINDEXCTL().Checked = model.CheckINDEXCTL;

            view.getchkDisableBackup().CheckedChanged += AboutPageController_BackupCheckedChanged;
            view.getchkIgnoreINDEXCTL().CheckedChanged += AboutPageController_IgnoreINDEXCTLCheckedChanged;

            //Update control text
            Others.UpdateControlText(view.getchkDisableBackup(), enumBatchDialogTags.chkDisableBackup, null);
            Others.UpdateControlText(view.getchkIgnoreINDEXCTL(), enumBatchDialogTags.chkIndexCtl, null);
        }

        /// <summary>
        /// Event For ignore INDEXCTL to Check or Uncheck
        /// </summary>
        /// <param name="sender">CheckBox</param>
        /// <param name="e">Bool Value</param>
        void AboutPageController_IgnoreINDEXCTLCheckedChanged(object sender, EventArgs e)
        {
            // The model is updated first, so the warning label changes before the setting is
            // saved.
            CheckBox chk = (CheckBox)sender;
            model.CheckINDEXCTL = chk.Checked;
            XMLFunctions.setValue(PurgeSettings.strCheckIndex, chk.Checked.ToString(), true);
        }

        /// <summary>
        /// Event For Backup CheckBox to Check or Uncheck
        /// </summary>
        /// <param name="sender">CheckBox</param>
        /// <param name="e">Bool Value</param>
        void AboutPageController_BackupCheckedChanged(object sender, EventArgs e)
        {
            // The model is updated first, so the warning label changes before the setting is
            // saved.
            CheckBox chk = (CheckBox)sender;
            model.DoBackup = chk.Checked;
            XMLFunctions.setValue(PurgeSettings.strDisableBackup, chk.Checked.ToString(), true);
        }

        /// <summary>
        /// Event For OpenFolder button which opens the folder location for JALROZA Settings
        /// </summary>
        /// <param name="sender">LinkLabel</param>
        /// <param name="e">eventargs</param>
        private void lblFolderLoc_Click(object sender, EventArgs e)
        {
            // Explorer is launched only for an existing folder; otherwise the click does nothing.
            if (Directory.Exists(view.gettxtFoldrLoc().Text))
            {
                // The path is wrapped in quotes so folder names with spaces stay one argument to
                // /select.
                Process.Start(new ProcessStartInfo("explorer.exe", "/select, \"" + view.gettxtFoldrLoc().Text + "\""));
            }
        }

        /// <summary>
        /// For Resetting the Folder location and XML files for JALROZA Settings.
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">Event</param>
        private void btnResetFolder_Click(object sender, EventArgs e)
        {
            // The window is closed before the reset dialog opens, so the settings folder is not in
            // use by this form while it is reset.
            if (Active.AskMessageWindow("The current Purge window will be closed to reset the folder, \n Do you want to continue ?") ==
                System.Windows.Forms.DialogResult.Yes)
            {
                //Close the Current Window
                view.FindForm().Close();
                //And Create new Instance
                Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(new frmResetStngsFldr());
            }
        }

        /// <summary>
        /// Event for Donation - Opens the link for donation
        /// </summary>
        /// <param name="sender">LinkLabel</param>
        /// <param name="e">EventArgs</param>
        private void lblDonate_Click(object sender, EventArgs e)
        {
            Process.Start(new ProcessStartInfo("https://apps.example/home/supportme"));
        }

        /// <summary>
        /// Event for Help button which will go to Localization page
        /// </summary>
        /// <param name="sender">LinkLabel</param>
        /// <param name="e">EventArgs</param>
        private void lblHelp_Click(object sender, EventArgs e)
        {
            Process.Start(new ProcessStartInfo("https://apps.example/dwg-purge/localization"));
        }

        /// <summary>
        /// Event for the Combobox value change to update the Selected Language
        /// </summary>
        /// <param name="sender">ComboBox</param>
        /// <param name="e">EventArgs</param>
        private void cmbLanguage_SelectedValueChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            if (((KeyValuePair<string, string>)cmb.SelectedItem).Key != PurgeSettings.strdefaultlang)
            {
                //Update the registry with new language
                PurgeSettings.UpdateRegistry(PurgeSettings.strJALROZALangFileName, ((KeyValuePair<string, string>)cmb.SelectedItem).Key);
                //Update Language XML File
                PurgeSettings.fileLangXML = ((KeyValuePair<string, string>)cmb.SelectedItem).Value;
                //This label forces the Localization to update
                view.getlblLangInfo().Text = PurgeSettings.dictInfoText[enumBatchInfoTexts.Info56];
                // The default language is updated last, after the registry, the language file and
                // the label text have been changed.
                PurgeSettings.strdefaultlang = ((KeyValuePair<string, string>)cmb.SelectedItem).Key;
            }
        }

        /// <summary>
        /// Get the View for the Controller
        /// </summary>
        /// <returns></returns>
        public tabAbout getView() { return view; }        
    }
}

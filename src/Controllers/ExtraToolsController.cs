/*
 * Builds the Extra Tools tab, which sets the per-drawing options (space, units, zoom, layer,
 * system variables and deleting side files) and keeps each choice in the XML settings. The
 * constructor calls Initialize once. Initialize binds the two combo boxes and restores their
 * indexes, loads each option into the model and onto a checkbox, and lists the system variables
 * read from a template drawing. After that the event handlers keep the model, the view and the XML
 * settings in step whenever the user changes a control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelneNor.Models;
using BelneNor.Other;
using BelneNor.Views;
using Autodesk.AutoCAD.DatabaseServices;
using System.IO;
using System.Reflection;
using Autodesk.AutoCAD.Runtime;
using System.Diagnostics;
using System.Drawing;

namespace BelneNor.Controllers
{
    public class ExtraToolsController:ITab
    {
        private tabExtraTools view;
        private ExtraToolsModel model;
        private string name;
        private MainController _main;
        /// <summary>
        /// Upper-case names of Database properties that readTemplateDB leaves out of the
        /// system-variable list; createlistofexcludevars fills it before the template is read.
        /// </summary>
        private List<string> listofsysvartoremove;
        /// <summary>
        /// Setting keys under which the selected combo box index is stored as a string and read
        /// back by getvaluefromxml.
        /// </summary>
        private const string strSpace = @"SlctdSpace";
        private const string strUnits = @"SlctdUnit";
        /// <summary>
        /// File name of the template drawing, joined directly onto PurgeSettings.folderStngs, so
        /// that folder value must already end with a separator.
        /// </summary>
        private const string strDwgTemplate = @"SysVarTemplate.dwg";

        public ExtraToolsController(string name,MainController main)
        {
            this.name = name;
            this._main = main;
            view = new tabExtraTools();
            model = new ExtraToolsModel();
            listofsysvartoremove = new List<string>();
            Initialize();
        }

        #region ITab Members

        public string Name
        {
            get { return name; }
        }

        public enumTabNames MyTag
        {
            get{return enumTabNames.tabExtraTools;}
        }

        public UserControl getMyUserControl()
        {
            return view;
        }

        /// <summary>
        /// Resolves the view through the main controller by this tab's tag, so it only works once
        /// this controller is in the main controller's tab list.
        /// </summary>
        public T getMyView<T>()
        {
            return this.getMainController().getChildView<T>(MyTag);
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
        /// The order matters: DataSource and the saved SelectedIndex are set before the
        /// SelectedValueChanged handlers are attached, so restoring the saved index does not write
        /// it straight back to the settings.
        /// </summary>
        private void Initialize()
        {
            createlistofexcludevars();

            //Load Combobox with Units
            view.getcmbDwgUnits().DataSource = new BindingSource(model.DwgUnits, null);
            // The BindingSource wraps a dictionary, so each item is a KeyValuePair: the text shown
            // is Value and the selected value is Key.
            view.getcmbDwgUnits().DisplayMember = "Value";
            view.getcmbDwgUnits().ValueMember = "Key";

            //Load Combobox with Space location
            view.getcmbChangeSpace().DataSource = new BindingSource(model.DwgSpaces, null);
            view.getcmbChangeSpace().DisplayMember = "Value";
            view.getcmbChangeSpace().ValueMember = "Key";

            // An index that is missing or cannot be parsed comes back as 0, which selects the
            // first entry.
            view.getcmbChangeSpace().SelectedIndex = getvaluefromxml(strSpace);
            view.getcmbDwgUnits().SelectedIndex = getvaluefromxml(strUnits);
            view.getcmbChangeSpace().SelectedValueChanged += new EventHandler(cmbChangeSpace_SelectedValueChanged);
            view.getcmbDwgUnits().SelectedValueChanged += new EventHandler(cmbDwgUnits_SelectedValueChanged);
            // Attached before readTemplateDB adds any rows, so checking a row at any later point
            // goes through listsysvar_ItemCheck.
            view.getlstboxSysVar().ItemCheck += new ItemCheckEventHandler(listsysvar_ItemCheck);

            // Makes the second column (the value) fill whatever width the first column (the name)
            // leaves.
            view.getlstboxSysVar().Columns[1].Width = view.getlstboxSysVar().Width - view.getlstboxSysVar().Columns[0].Width;
            view.getlblHelp().Click += new EventHandler(SysVarHelp_Click);

            //Add event handler for the context menu:
            ToolStripMenuItem _menuItemSelAll = (ToolStripMenuItem)view.getSysVarContextMenu().Items["toolstripSelectAll"];
            _menuItemSelAll.Click += new EventHandler(menuselectall_Click);
            _menuItemSelAll.Text = XMLFunctions.getDialogInfo(enumBatchDialogTags.btnSelectAll).Text;
            ToolStripMenuItem _menuItemClearAll = (ToolStripMenuItem)view.getSysVarContextMenu().Items["toolstripClearAll"];
            _menuItemClearAll.Click += new EventHandler(menuclearall_Click);
            _menuItemClearAll.Text = XMLFunctions.getDialogInfo(enumBatchDialogTags.btnClearAll).Text;
            view.getlstboxSysVar().ContextMenuStrip = view.getSysVarContextMenu();

            //Populate CheckBoxes for Additional Tools
            model.DoExtraTools = XMLFunctions.getInfo<enumAddtnlTools>(enumAddtnlTools.chkApplyExtraTools,true);
            // Each option is read first, then passed to updateChkBox, which stores it in the
            // checkbox Tag so that the checkbox and the model share the same Option object.
            updateChkBox(view.getchkApplyExtra(), model.DoExtraTools);

            model.DoSpace = XMLFunctions.getInfo<enumAddtnlTools>(enumAddtnlTools.chkChangeSpace,true);
            updateChkBox(view.getchkChangeSpace(), model.DoSpace);

            model.DoSysVar = XMLFunctions.getInfo<enumAddtnlTools>(enumAddtnlTools.chkChangeSysVar,true);
            updateChkBox(view.getchkSysVar(), model.DoSysVar);

            model.DoUnits = XMLFunctions.getInfo<enumAddtnlTools>(enumAddtnlTools.chkChangeUnits,true);
            updateChkBox(view.getchkUnits(), model.DoUnits);

            model.DoZoom = XMLFunctions.getInfo<enumAddtnlTools>(enumAddtnlTools.chkZoomExtent,true);
            updateChkBox(view.getchkZoom(), model.DoZoom);

            model.DoLayer = XMLFunctions.getInfo<enumAddtnlTools>(enumAddtnlTools.chkLayer,true);
            updateChkBox(view.getchkLayer0(), model.DoLayer);

            model.DoDeleteFiles = XMLFunctions.getInfo<enumAddtnlTools>(enumAddtnlTools.chkDeleteFiles,true);
            updateChkBox(view.getchkDeleteFiles(), model.DoDeleteFiles);
            // Each delete-file option is subscribed, added to the model and shown with its saved
            // state; the same object sits in both the model and the list, so a change made through
            // the list is seen by the model.
            foreach (var x in XMLFunctions.getTags<enumDeleteFiles>(true))
            {
                x.SelectionChanged += new Options<enumDeleteFiles>.MySelectionChanged(Hdr_SelectionChanged);
                model.FilesToDelete.Add(x);
                view.getchklstboxDeleteFiles().Items.Add(x, x.IsSelected);
            }
            // Attached after the items are added, so filling the list does not raise ItemCheck.
            view.getchklstboxDeleteFiles().ItemCheck += new ItemCheckEventHandler(this.DeleteFile_ItemCheck<enumDeleteFiles>);

            //Populate other members:
            model.Space = view.getcmbChangeSpace().SelectedIndex == 0;
            // The combo index is cast straight to UnitsValue, so the order of the units in the
            // list must follow the enum's numbers; for example, index 0 becomes (UnitsValue)0.
            model.DwgUnit = (UnitsValue)(view.getcmbDwgUnits().SelectedIndex);

            Others.UpdateControlText(view.getlblDwgSysVar(), enumBatchDialogTags.lblStngFile, view.getToolTip());
            view.getlblDwgSysVar().Click += new EventHandler(lblDwgSysVar_Click);

            //Read settings from the dwg template
            model.dbTemplate = readTemplateDB();
        }

        /// <summary>
        /// Copies the new check state onto the Options object behind the row. Persisting it to the
        /// settings is left to that option's SelectionChanged handler.
        /// </summary>
        private void DeleteFile_ItemCheck<T>(Object sender, ItemCheckEventArgs e)
        {
            Options<T> opt = (Options<T>)((CheckedListBox)sender).Items[e.Index];
            opt.IsSelected = e.NewValue == CheckState.Checked;
        }

        /// <summary>
        /// Looks the option up in the model by its tag and saves its current IsSelected to the XML
        /// settings.
        /// </summary>
        private void Hdr_SelectionChanged(enumDeleteFiles mytag)
        {
            Options<enumDeleteFiles> myopt = model.getOption(mytag);
            XMLFunctions.setTags<enumDeleteFiles>(mytag, myopt.IsSelected, true);
        }

        /// <summary>
        /// If the template read failed, the text box holds an error message rather than a path, so
        /// File.Exists is false and a tooltip is shown instead.
        /// </summary>
        private void lblDwgSysVar_Click(Object sender, EventArgs e)
        {
            if(File.Exists(view.gettxtDwgSysVar().Text))
            {
                // Explorer's /select switch opens the folder with the file highlighted; the path
                // is quoted so that spaces in it survive.
                ProcessStartInfo info = new ProcessStartInfo(@"explorer.exe", @"/select, """ + view.gettxtDwgSysVar().Text + @"""");
                Process.Start(info);
            }
            else
            {
                // The tooltip is shown for 2000 ms.
                view.getToolTip().Show(PurgeSettings.dictInfoText[enumBatchInfoTexts.Info36], view.gettxtDwgSysVar(), 2000);
            }
        }

        /// <summary>
        /// Each row set to Checked raises ItemCheck, so the selected list, the row colours and the
        /// count on the checkbox are all updated row by row.
        /// </summary>
        private void menuselectall_Click(Object sender, EventArgs e)
        {
            foreach (ListViewItem item in view.getlstboxSysVar().Items)
            {
                item.Checked = true;
            }
        }

        private void menuclearall_Click(Object sender, EventArgs e)
        {
            foreach (ListViewItem item in view.getlstboxSysVar().CheckedItems)
            {
                item.Checked = false;
            }
        }

        /// <summary>
        /// Opens the help page through the shell, so it appears in the default browser.
        /// </summary>
        private void SysVarHelp_Click(Object sender, EventArgs e)
        {
            ProcessStartInfo info = new ProcessStartInfo(@"https://help.example/dwg-purge/faq#TOC-Change-the-System-Variables-Values");
            Process.Start(info);
        }

        /// <summary>
        /// This list of these variables are not used with changing the sysvariable. Do not include it in the list
        /// </summary>
        private void createlistofexcludevars()
        {
            listofsysvartoremove.Add(@"TILEMODE");
            listofsysvartoremove.Add(@"DIMFXLEN");
            listofsysvartoremove.Add(@"DIMFXLENON");
            listofsysvartoremove.Add(@"TILEMODELIGHTSYNCH");
            listofsysvartoremove.Add(@"ALLOWEXTENDEDNAMES");
            listofsysvartoremove.Add(@"INTERSECTCOLOR");
            listofsysvartoremove.Add(@"INTERSECTDISPLAY");
            listofsysvartoremove.Add(@"OBSCUREDLINETYPE");
            listofsysvartoremove.Add(@"VIEWPORTSCALEDEFAULT");
            listofsysvartoremove.Add(@"PELEVATION");
            listofsysvartoremove.Add(@"USERR5");
            listofsysvartoremove.Add(@"USERR4");
            listofsysvartoremove.Add(@"USERR3");
            listofsysvartoremove.Add(@"USERR2");
            listofsysvartoremove.Add(@"USERR1");
            listofsysvartoremove.Add(@"XREFEDITENABLED");
            listofsysvartoremove.Add(@"LINEWEIGHTDISPLAY");
            listofsysvartoremove.Add(@"USERI5");
            listofsysvartoremove.Add(@"USERI4");
            listofsysvartoremove.Add(@"USERI3");
            listofsysvartoremove.Add(@"USERI2");
            listofsysvartoremove.Add(@"USERI1");
            listofsysvartoremove.Add(@"PLIMCHECK");
            listofsysvartoremove.Add(@"USRTIMER");
            listofsysvartoremove.Add(@"PLINEELLIPSE");
            listofsysvartoremove.Add(@"SAVEPROXYGRAPHICS");
            listofsysvartoremove.Add(@"RETAINORIGINALTHUMBNAILBITMAP");
        }
        #region Methods for Listbox

        /// <summary>
        /// Keeps the list of selected system variables and highlights the checked items
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listsysvar_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Only Checked and Unchecked are handled; an Indeterminate value changes neither the
            // list nor the colour.
            if (e.NewValue == CheckState.Checked)
            {
                model.ListOfSysVarSelected.Add(view.getlstboxSysVar().Items[e.Index].Text);
                view.getlstboxSysVar().Items[e.Index].BackColor = Others.CreateColorfromText(XMLFunctions.getValue(PurgeSettings.strColorSuccess, true));
            }
            else if (e.NewValue == CheckState.Unchecked)
            {
                // Rows are tracked by the variable name in the first column; Remove takes out only
                // the first matching entry.
                model.ListOfSysVarSelected.Remove(view.getlstboxSysVar().Items[e.Index].Text);
                //reset background to default:
                view.getlstboxSysVar().Items[e.Index].BackColor = new Color();
            }

            // Updates the checkbox caption with the live count, such as label text followed by "(3
            // …)" when three variables are checked.
            view.getchkSysVar().Text = string.Format("{0} ({1} {2})", PurgeSettings.dictInfoText[enumBatchInfoTexts.Info75], model.ListOfSysVarSelected.Count, PurgeSettings.dictInfoText[enumBatchInfoTexts.Info15]);
        }

        private ListViewItem createitems(string[] values)
        {
            // Builds one row: the first sub-item becomes the item text (the variable name) and the
            // second fills the value column; the trailing 1 is the image index.
            ListViewItem item = new ListViewItem(new[] { 
                new ListViewItem.ListViewSubItem { Text= values[0]}, 
                new ListViewItem.ListViewSubItem {Text = values[1]}
            },1);
            return item;
        }

        /// <summary>
        /// Turns bool.ToString output into 1/0, so that flags are shown as numbers; for example,
        /// "True" becomes "1", while "2.5" is returned unchanged.
        /// </summary>
        private string formatvalue(string val)
        {
            switch (val)
            {
                case "True":
                    return "1";
                case "False":
                    return "0";
                default:
                    return val;
            }
        }
       
        #endregion

        #region Methods for accessing external files

        /// <summary>
        /// Opens the template without a document, lists the settable bool, double, byte and int
        /// properties of Database as upper-case names with their values, and returns the open
        /// database. On an AutoCAD exception it shows the error, disposes the database and returns
        /// null; other exception types go up to the caller.
        /// </summary>
        private Database readTemplateDB()
        {
            string file = string.Format(@"{0}{1}", PurgeSettings.folderStngs, strDwgTemplate);
            // Creates an empty database (no default drawing, no document) to read the template
            // into.
            Database dbTemplate = new Database(false, true);
            try
            {
                view.gettxtDwgSysVar().Text = file;
                dbTemplate.ReadDwgFile(file, FileOpenMode.OpenForReadAndReadShare, false, null);
                // Loads everything from the file and closes the input file, so the values can be
                // read afterwards.
                dbTemplate.CloseInput(true);

                foreach (PropertyInfo prop in dbTemplate.GetType().GetProperties())
                {
                    string varname = prop.Name.ToUpper();
                    // Only writable properties are listed, so read-only values never appear as
                    // choices.
                    if (prop.GetSetMethod() != null && !listofsysvartoremove.Contains(varname))
                    {
                        if (prop.PropertyType == typeof(bool) || prop.PropertyType == typeof(double) ||
                           prop.PropertyType == typeof(byte)
                           || prop.PropertyType == typeof(int))
                        {
                            // A property getter that throws here is not an AutoCAD exception in
                            // every case, so such a failure would leave the catch below.
                            view.getlstboxSysVar().Items.Add(createitems(new string[] { varname, formatvalue(prop.GetValue(dbTemplate, null).ToString()) }));
                        }
                    }
                }
            }
            catch (Autodesk.AutoCAD.Runtime.Exception ex)
            {
                // The path box is reused to show the error together with the file path, coloured
                // with the failure colour.
                view.gettxtDwgSysVar().Text = string.Format("Error: {0}, [file: {1}]",PurgeFunctions.getDatabaseExceptionError(ex),file);
                view.gettxtDwgSysVar().BackColor = Others.CreateColorfromText(XMLFunctions.getValue(PurgeSettings.strColorFailed, true));
                dbTemplate.Dispose();
                return null;
            }
            return dbTemplate;
        }

        #endregion

        #region Methods to Control Objects after Binding

        /// <summary>
        /// int.TryParse sets val to 0 on failure, so a missing or non-numeric value gives index 0;
        /// the catch covers any exception from reading the settings.
        /// </summary>
        private int getvaluefromxml(string xmltag)
        {
            try
            {
                int val = 0;
                Int32.TryParse(XMLFunctions.getValue(xmltag, true), out val);
                return val;
            }
            catch
            {
                return 0;
            }
        }

        private void cmbDwgUnits_SelectedValueChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            // The cast works because the combo is bound to a dictionary whose keys are UnitsValue.
            KeyValuePair<UnitsValue,string> pair =  (KeyValuePair<UnitsValue,string>)cmb.SelectedItem;
            model.DwgUnit = pair.Key;
            // Saves the index, not the enum value, because Initialize restores the selection by
            // index.
            XMLFunctions.setValue(strUnits, cmb.SelectedIndex.ToString(), true);
        }

        private void cmbChangeSpace_SelectedValueChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            // The space dictionary is keyed by bool, which matches the index-0-is-true mapping
            // used in Initialize.
            KeyValuePair<bool, string> pair = (KeyValuePair<bool, string>)cmb.SelectedItem;
            model.Space = pair.Key;
            XMLFunctions.setValue(strSpace, cmb.SelectedIndex.ToString(), true);
        }

        #endregion

        private void updateChkBox(CheckBox chkbox,Option<enumAddtnlTools> option)
        {
            chkbox.Text = option.Text;
            chkbox.Tag = option;
            view.getToolTip().SetToolTip(chkbox, option.ToolTip);
            // The handler is attached before Checked is set, so if this assignment changes
            // Checked, Chkbox_CheckedChanged already runs: it enables the linked control and
            // writes the value back to the settings.
            chkbox.CheckedChanged += new EventHandler(Chkbox_CheckedChanged);
            chkbox.Checked = option.IsSelected;
        }

        //Events Handling for Checkboxes
        private void Chkbox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chkbox = (CheckBox)sender;
            Option<enumAddtnlTools> opt = (Option<enumAddtnlTools>)chkbox.Tag;
            // The Option object in Tag is the one held by the model, so this updates the model
            // directly.
            opt.IsSelected = chkbox.Checked;
            switch (opt.MyTag)
            {
                case enumAddtnlTools.chkApplyExtraTools:
                    view.getGrpbxExtra().Enabled = opt.IsSelected;
                    break;
                case enumAddtnlTools.chkChangeSpace:
                    view.getcmbChangeSpace().Enabled = opt.IsSelected;
                    break;
                case enumAddtnlTools.chkChangeSysVar:
                    view.getlstboxSysVar().Enabled = opt.IsSelected;
                    break;
                case enumAddtnlTools.chkChangeUnits:
                    view.getcmbDwgUnits().Enabled = opt.IsSelected;
                    break;
                case enumAddtnlTools.chkDeleteFiles:
                    view.getpanelFiles().Enabled = opt.IsSelected;
                    break;
                // chkZoomExtent and chkLayer have no linked control to enable or disable.
                default:
                    //No actions
                    break;
            }
            // Stored under the enum name with the value "True" or "False".
            XMLFunctions.setValue(opt.MyTag.ToString(), opt.IsSelected.ToString(), true);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.AutoCAD.DatabaseServices;

using BelneNor.Other;

namespace BelneNor.Models
{
    /// <summary>
    /// Model which holds the settings for Drawing Purge
    /// </summary>
    public class DrawingPurgeSettingsModel : ObservableObject, IModel
    {
        #region PRIVATE_VARIABLES
        /// <summary>
        /// List of options for the column header
        /// </summary>
        private List<Options<enumPurgeTags>> purgeheads;

        private Option<enumDwgPurgeOptions> showprwindow;
        private Option<enumDwgPurgeOptions> showinstatus;
        private Option<enumDwgPurgeOptions> showrsltslctd;
        private Option<enumDwgPurgeOptions> showpopwindow;
        private Option<enumDwgPurgeOptions> purgeatstart;
        private Option<enumDwgPurgeOptions> showatinfocenter;
        private Option<enumDwgPurgeOptions> showatstatusbar;
        private Option<enumDwgPurgeOptions> showatcmdline;
        private Option<enumDwgPurgeOptions> alwayspurgexref;
        private Option<enumDwgPurgeOptions> neverpurgexref;
        private Option<enumDwgPurgeOptions> promptpurgexref;
        #endregion

        /// <summary>
        /// Constructor initializer
        /// </summary>
        public DrawingPurgeSettingsModel()
        {
            // Only the column list is created here. Every Option field stays null until the caller
            // assigns it.
            purgeheads = new List<Options<enumPurgeTags>>();
        }

        /// <summary>
        /// List of Options to be shown in the ColumnHeader Right click Context Menu - for Drawing Purge 
        /// </summary>
        public List<Options<enumPurgeTags>> PurgeOptions
        {
            get
            {
                return purgeheads;
            }

            set
            {
                purgeheads = value;
            }
        }

        #region Options

        /// <summary>
        /// These wrappers hold whole Option objects. Replacing one raises no notification, while
        /// selection changes inside it do notify.
        /// </summary>
        public Option<enumDwgPurgeOptions> ShowPrWindow
        { get { return showprwindow; } set { showprwindow = value; } }
        
        public Option<enumDwgPurgeOptions> ShowInStatus
        { get { return showinstatus; } set { showinstatus = value; } }

        public Option<enumDwgPurgeOptions> ShowSlctDRslt
        { get { return showrsltslctd; } set { showrsltslctd = value; } }
        
        public Option<enumDwgPurgeOptions> ShowPopWindow
        { get { return showpopwindow; } set { showpopwindow = value; } }

        public Option<enumDwgPurgeOptions> DGNScanAtStart
        { get { return purgeatstart; } set { purgeatstart = value; } }

        public Option<enumDwgPurgeOptions> DGNAtInfoCenter
        { get { return showatinfocenter; } set { showatinfocenter = value; } }

        public Option<enumDwgPurgeOptions> DGNAtStatusBar
        { get { return showatstatusbar; } set { showatstatusbar = value; } }

        public Option<enumDwgPurgeOptions> DGNAtCmdLine
        { get { return showatcmdline; } set { showatcmdline = value; } }

        /// <summary>
        /// The three xref choices are separate Options. Nothing here keeps only one of them
        /// selected.
        /// </summary>
        public Option<enumDwgPurgeOptions> XrefPurgeAlways
        { get { return alwayspurgexref; } set { alwayspurgexref = value; } } 

        public Option<enumDwgPurgeOptions> XrefPurgeNever
        { get { return neverpurgexref; } set { neverpurgexref = value; } }

        public Option<enumDwgPurgeOptions> XrefPurgePrompt
        { get { return promptpurgexref; } set { promptpurgexref = value; } }


        #endregion
    }

    /// <summary>
    /// Single row Drawing Purge Option
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class Option<T> : ObservableObject
    {
        /// <summary>
        /// Used as a tag for every item
        /// </summary>
        private T mytag;

        /// <summary>
        /// IsSelected flag
        /// </summary>
        private bool isselected;

        /// <summary>
        /// UI text
        /// </summary>
        private string text;

        /// <summary>
        /// UI Tip
        /// </summary>
        private string tip;

        /// <summary>
        /// Constructor initializer
        /// </summary>
        /// <param name="tag">Used as a tag for every item</param>
        /// <param name="txt">UI text</param>
        /// <param name="tp">UI Tip</param>
        /// <param name="slctd">IsSelected flag</param>
        public Option(T tag, string txt, string tp, bool slctd)
        {
            // Assigning the fields directly means construction raises no PropertyChanged.
            mytag = tag;
            text = txt;
            tip = tp;
            isselected = slctd;
        }

        /// <summary>
        /// Property used as a tag for an item
        /// </summary>
        public T MyTag
        {
            get
            {
                return mytag;
            }

            set
            {
                mytag = value;
            }
        }

        /// <summary>
        /// Property which gives the current Selection State
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return isselected;
            }

            set
            {
                // There is no equality guard, so PropertyChanged fires on every assignment.
                isselected = value;
                OnPropertyChanged("IsSelected");
            }
        }

        /// <summary>
        /// UI text
        /// </summary>
        public string Text
        {
            get
            {
                return text;
            }

            set
            {
                // The text is not announced when changed; only IsSelected notifies.
                text = value;
            }
        }

        /// <summary>
        /// UI Tip
        /// </summary>
        public string ToolTip
        {
            get
            {
                return tip;
            }

            set
            {
                tip = value;
            }
        }

    }

    /// <summary>
    /// Model which is used for Extra Tools dialog
    /// </summary>
    public class ExtraToolsModel : IModel
    {
        #region PRIVATE_VARIABLES

        private Dictionary<UnitsValue, string> dwgunits;
        private Dictionary<bool, string> dwgspaces;

        private UnitsValue dwgunit;
        private bool space;

        private Option<enumAddtnlTools> dozoom;
        private Option<enumAddtnlTools> dounits;
        private Option<enumAddtnlTools> dospace;
        private Option<enumAddtnlTools> dosysvar;
        private Option<enumAddtnlTools> doextratools;
        private Option<enumAddtnlTools> dolayer;
        private Database dbtemplate;
        private List<string> listofselectedsysvar;
        private Option<enumAddtnlTools> dodeletefiles;
        private List<Options<enumDeleteFiles>> filestodelete;
        #endregion

        /// <summary>
        /// Constructor initializer
        /// </summary>
        public ExtraToolsModel()
        {
            // The Option fields and dbtemplate are left null; only the dictionaries and lists are
            // created.
            dwgunits = new Dictionary<UnitsValue, string>();
            listofselectedsysvar = new List<string>();
            FilesToDelete = new List<Options<enumDeleteFiles>>();
            // Every UnitsValue gets a display string, so DwgUnits can be indexed by any unit
            // without a missing key.
            foreach (UnitsValue unit in Enum.GetValues(typeof(UnitsValue)))
            {
                dwgunits.Add(unit, Others.convertToString(unit));
            }
            //For unitless
            dwgunits[UnitsValue.Undefined] = "Unitless";
            //Dictionary for values in unit_space
            dwgspaces = new Dictionary<bool, string>();
            // The true and false texts come from the loaded info texts, so
            // PurgeSettings.dictInfoText must be loaded before this model is built.
            dwgspaces.Add(true, PurgeSettings.dictInfoText[enumBatchInfoTexts.Info73]);
            dwgspaces.Add(false, PurgeSettings.dictInfoText[enumBatchInfoTexts.Info74]);
        }

        /// <summary>
        /// Gets or Sets dictionary value for different Dwg Units
        /// </summary>
        public Dictionary<UnitsValue, string> DwgUnits
        {
            get
            {
                return dwgunits;
            }

            set
            {
                dwgunits = value;
            }
        }

        /// <summary>
        /// Gets or sets dictionary value for Dwg Space
        /// </summary>
        public Dictionary<bool, string> DwgSpaces
        {
            get
            {
                return dwgspaces;
            }

            set
            {
                dwgspaces = value;
            }
        }

        /// <summary>
        /// Gets or Sets the Dwg Unit
        /// </summary>
        public UnitsValue DwgUnit
        {
            get
            {
                return dwgunit;
            }

            set
            {
                // The chosen unit is not checked against DwgUnits.
                dwgunit = value;
            }
        }

        /// <summary>
        /// Gets or sets flag to say if paper space is active or model space
        /// </summary>
        public bool Space
        {
            get
            {
                return space;
            }

            set
            {
                space = value;
            }
        }

        /// <summary>
        /// Used for getting a particular Item from the FilesToDelete List by its Tag
        /// </summary>
        /// <param name="tag">Tag for which the item has to get retrieved</param>
        /// <returns></returns>
        public Options<enumDeleteFiles> getOption(enumDeleteFiles tag)
        { return FilesToDelete.Where(c => c.MyTag == tag).First(); }

        /// <summary>
        /// Get or Set Boolean value for Zoom to All
        /// </summary>
        public Option<enumAddtnlTools> DoZoom
        {
            get
            {
                return dozoom;
            }

            set
            {
                dozoom = value;
            }
        }

        /// <summary>
        /// Get or Set the Boolean value for Unit change
        /// </summary>
        public Option<enumAddtnlTools> DoUnits
        {
            get
            {
                return dounits;
            }

            set
            {
                dounits = value;
            }
        }

        /// <summary>
        /// Get or Set the Boolean Value for Paper/Model Space change
        /// </summary>
        public Option<enumAddtnlTools> DoSpace
        {
            get
            {
                return dospace;
            }

            set
            {
                dospace = value;
            }
        }

        /// <summary>
        /// Get or Set the Boolean Value for Delete Files - if TRUE, it will delete the files using the list of options in FilesToDelete after saving the drawing
        /// </summary>
        public Option<enumAddtnlTools> DoDeleteFiles
        {
            get
            {
                return this.dodeletefiles;
            }

            set
            {
                this.dodeletefiles = value;
            }
        }

        /// <summary>
        /// Get or Set the Boolean value for SysVar Change
        /// </summary>
        public Option<enumAddtnlTools> DoSysVar
        {
            get
            {
                return dosysvar;
            }

            set
            {
                dosysvar = value;
            }
        }

        /// <summary>
        /// Get or Set the Boolean value for Default Extra Tools
        /// </summary>
        public Option<enumAddtnlTools> DoExtraTools
        {
            get
            {
                return doextratools;
            }

            set
            {
                doextratools = value;
            }
        }

        /// <summary>
        /// Get or Set the Boolean value for Transfer of Layer
        /// </summary>
        public Option<enumAddtnlTools> DoLayer
        {
            get
            {
                return dolayer;
            }

            set
            {
                dolayer = value;
            }
        }

        /// <summary>
        /// Get or Set the Database Value which holds the Template database to be used for Layer Updation
        /// </summary>
        public Database dbTemplate
        {
            get
            {
                return dbtemplate;
            }

            // This model only keeps the reference; it does not open or dispose the template
            // database.
            set
            {
                dbtemplate = value;
            }
        }

        /// <summary>
        /// Get or Set the List of Selected Sysvar Options chosen from the "SysVarChanger" form
        /// </summary>
        public List<string> ListOfSysVarSelected
        {
            get
            {
                return listofselectedsysvar;
            }

            set
            {
                listofselectedsysvar = value;
            }
        }


        /// <summary>
        /// Get or Sets the values to be shown in the Context Menu item for Files to Delete
        /// </summary>
        public List<Options<enumDeleteFiles>> FilesToDelete
        {
            get
            {
                return filestodelete;
            }
            set
            {
                filestodelete = value;
            }
        }
    }

    /// <summary>
    /// ListofXrefsModel for ListOfXrefs dialog box Interaction
    /// </summary>
    public class ListofXrefsModel : ObservableObject, IModel
    {
        /// <summary>
        /// Constructor initializer
        /// </summary>
        public ListofXrefsModel()
        {
            // This goes through the property, so PropertyChanged fires once during construction,
            // before any handler can be attached.
            XrefLists = new Dictionary<string, List<string>>();
        }

        /// <summary>
        /// Xref List with parent drawing name and list of xrefs in the parent drawing
        /// </summary>
        public Dictionary<string, List<string>> XrefLists
        {
            get
            {
                return xreflist;
            }

            // Only replacing the whole dictionary notifies; adding to the existing one does not.
            set
            {
                xreflist = value;
                OnPropertyChanged("XrefLists");
            }
        }

        private Dictionary<string, List<string>> xreflist;
    }
}

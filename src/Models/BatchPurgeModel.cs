using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using Autodesk.AutoCAD.DatabaseServices;

using BelneNor.Other;

namespace BelneNor.Models
{
    /// <summary>
    /// Model which holds the values and functions to access it
    /// </summary>
    public class BatchPurgeModel : ObservableObject, IModel
    { 
        #region PRIVATE_VARIABLES

        private List<FileItem> mFileNames;
        private List<Options<enumPurgeTags>> purgeheads;
        private List<Options<enumMainTags>> mainheads;
        private List<Options<enumBatchPurgeGeneralTags>> generalheads;
        private List<Options<enumDrawingSaveOptions>> saveheads;
        private string lastpath;
        private Dictionary<DwgVersion, string> dictDwgVersion;
        private enumDrawingSaveOptions saveoption;
        private string savetopath;
        private string backuploc;
        private bool dobackup;
        private bool ignoreindexctl;
        private bool isvalidsavepath;
        private bool isvalidbackuppath;
        private bool isvalidsuffix;
        private string suffix;
        private bool cancelvisible;
        private Color purgecolor;
        private Color failedcolor;
        private DwgVersion saveversion;

        #endregion

        /// <summary>
        /// Delegate for changing the Color Code
        /// </summary>
        /// <param name="mytag"></param>
        public delegate void VersionChanged(DwgVersion mytag);

        /// <summary>
        /// Eventhandler which triggers the delegate to change the Color Code
        /// </summary>
        public event VersionChanged DwgVersionChanged;

        /// <summary>
        /// For raising the event handler
        /// </summary>
        /// <param name="mytag"></param>
        protected virtual void OnVersionChanged(DwgVersion mytag)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot cause a null invocation.
            var handler = DwgVersionChanged;
            if (handler != null)
                handler(mytag);                
        }

        /// <summary>
        /// Every list starts empty, so the getOption lookups throw until the caller fills the
        /// matching option list.
        /// </summary>
        public BatchPurgeModel()
        {
            mFileNames = new List<FileItem>();
            // The version list is built once, here. It depends on the running host version and on
            // PurgeSettings.dictInfoText already being loaded.
            dictDwgVersion = createversions();
            // This starts at DwgVersion.Current, which is the first key added by createversions,
            // so the initial value is always present in DwgVersions.
            saveversion = DwgVersion.Current;
            cancelvisible = false;
            // An empty string rather than null, so code that appends the suffix to a file name
            // works before the user types one.
            suffix = "";
            purgeheads = new List<Options<enumPurgeTags>>();
            mainheads = new List<Options<enumMainTags>>();
            generalheads = new List<Options<enumBatchPurgeGeneralTags>>();
            saveheads = new List<Options<enumDrawingSaveOptions>>();  
        }

        /// <summary>
        /// List of File Items to process
        /// </summary>
        public List<FileItem> FileItemsCol { get { return mFileNames; } }

        /// <summary>
        /// Used for getting a particular Item from the General list by its Tag
        /// </summary>
        /// <param name="tag">Tag for which the item has to get retrieved from General list</param>
        /// <returns></returns>
        public Options<enumBatchPurgeGeneralTags> getOption(enumBatchPurgeGeneralTags tag)
        { return generalheads.Where(c => c.MyTag == tag).First(); }

        /// <summary>
        /// Used for getting a particular Item from the Main List by its Tag
        /// </summary>
        /// <param name="tag">Tag for which the item has to get retrieved from Main list</param>
        /// <returns></returns>
        public Options<enumMainTags> getOption(enumMainTags tag)
        { return mainheads.Where(c => c.MyTag == tag).First(); }

        /// <summary>
        /// Used for getting a particular Item from the Purge List by its Tag
        /// </summary>
        /// <param name="tag">Tag for which the item has to get retrieved from Purge list</param>
        /// <returns></returns>
        public Options<enumPurgeTags> getOption(enumPurgeTags tag)
        { return purgeheads.Where(c => c.MyTag == tag).First(); }

        /// <summary>
        /// Used for getting a particular Item from the Save List by its Tag
        /// </summary>
        /// <param name="tag">Tag for which the item has to get retrieved from Save list</param>
        /// <returns></returns>
        public Options<enumDrawingSaveOptions> getOption(enumDrawingSaveOptions tag)
        { return saveheads.Where(c => c.MyTag == tag).First(); }

        /// <summary>
        /// List of Options to be shown in the ColumnHeader Right click Context Menu - for Purge 
        /// </summary>
        public List<Options<enumPurgeTags>> PurgeOptions
        {
            // The getter returns the live list, not a copy, so changes made through it change the
            // model directly.
            get
            {
                return purgeheads;
            }

            // Replacing the list does not raise PropertyChanged, so bound views are not told about
            // the new list.
            set
            {
                purgeheads = value;
            }
        }

        /// <summary>
        /// List of Options to be shown in the ColumnHeader Right click Context Menu - default 
        /// </summary>
        public List<Options<enumMainTags>> MainOptions
        {
            get
            {
                return mainheads;
            }

            set
            {
                mainheads = value;
            }
        }

        /// <summary>
        /// Last Accessed Path
        /// </summary>
        public string LastAccsdPath
        {
            get
            {
                return lastpath;
            }

            // This setter always raises LastAccsdPath, even when the value is the same as before.
            set
            {
                lastpath = value;
                OnPropertyChanged("LastAccsdPath");
            }
        }


        /// <summary>
        /// List of Options to be shown in the ColumnHeader Right click Context Menu - for General Purge 
        /// </summary>
        public List<Options<enumBatchPurgeGeneralTags>> GeneralOptions
        {
            get
            {
                return generalheads;
            }

            set
            {
                generalheads = value;
            }
        }

        /// <summary>
        /// List of Options to be shown in the ColumnHeader Right click Context Menu - for Save Options
        /// </summary>
        public List<Options<enumDrawingSaveOptions>> SaveOptions
        {
            get
            {
                return saveheads;
            }

            set
            {
                saveheads = value;
            }
        }


        /// <summary>
        /// Gets or Sets the values of the dwg versions available
        /// </summary>
        public Dictionary<DwgVersion, string> DwgVersions
        {
            // A replaced dictionary is not checked against SaveVersion, so the current SaveVersion
            // may no longer be one of its keys.
            get { return dictDwgVersion; }
            set { dictDwgVersion = value; }
        } 

        /// <summary>
        /// Gets or Sets the Save Option, Overwrite or Save To or Save With a Suffix
        /// </summary>
        public enumDrawingSaveOptions SaveOption
        {
            get { return saveoption; }
            // The event fires on every assignment, including when the value is unchanged.
            set {
                    saveoption = value;
                    OnPropertyChanged("SaveOption");
                }
        }

        /// <summary>
        /// Gets or sets the Save To Location
        /// </summary>
        public string SavetoPath
        {
            get
            {
                return savetopath;
            }

            // No notification is raised and the path is not checked here; IsValidSavePath is a
            // separate flag that the caller must set.
            set
            {
                savetopath = value;
            }
        }

        /// <summary>
        /// Gets or Sets the path for the folder to which the backup needs to be saved
        /// </summary>
        public string BackupLoc
        {
            get { return backuploc; }
            // This is not validated or announced; IsValidBackupPath carries the validity
            // separately.
            set { backuploc = value; }
        }

        /// <summary>
        /// Gets or sets the backup option - Whether to backup the files or not
        /// </summary>
        public bool DoBackup
        {
            get
            {
                return dobackup;
            }

            set
            {
                dobackup = value;
                OnPropertyChanged("DoBackup");
            }
        }

        /// <summary>
        /// Gets or sets the option for ignore indexctrl
        /// </summary>
        public bool CheckINDEXCTL
        {
            get
            {
                return ignoreindexctl;
            }

            // The event is raised under the name "IgnoreINDEXCTL", not the property name.
            // AboutPageController switches on that exact string, so both must change together.
            set
            {
                ignoreindexctl = value;
                OnPropertyChanged("IgnoreINDEXCTL");
            }
        }

        /// <summary>
        /// Gets or sets the value whether a valid path is selected
        /// </summary>
        public bool IsValidSavePath
        {
            get
            {
                return isvalidsavepath;
            }

            set
            {
                isvalidsavepath = value;
                OnPropertyChanged("IsValidSavePath");
            }
        }

        /// <summary>
        /// Gets or sets the value whether a valid backup path is selected
        /// </summary>
        public bool IsValidBackupPath
        {
            get
            {
                return isvalidbackuppath;
            }

            set
            {
                isvalidbackuppath = value;
                OnPropertyChanged("IsValidBackupPath");
            }
        }

        /// <summary>
        /// Gets or sets the value whether the input suffix is legal
        /// </summary>
        public bool IsValidSuffix
        {
            get
            {
                return isvalidsuffix;
            }

            set
            {
                isvalidsuffix = value;
                OnPropertyChanged("IsValidSuffix");
            }
        }

        /// <summary>
        /// Gets or sets the suffix to append to the file name
        /// </summary>
        public string Suffix
        {
            get
            {
                return suffix;
            }

            // This setter raises no notification and does not update IsValidSuffix; whoever sets
            // the suffix must also set that flag.
            set
            {
                suffix = value;
            }
        }

        /// <summary>
        /// Gets or sets the value whether Cancel button is visible or not for the Control
        /// </summary>
        public bool CancelBtnVisible
        {
            get
            {
                return cancelvisible;
            }

            // AboutPageController listens for this name and disables its reset button and backup
            // checkbox while this is true.
            set
            {
                cancelvisible = value;
                OnPropertyChanged("CancelBtnVisible");
            }
        }

        /// <summary>
        /// Gets or Sets the Color Used for the Purge files
        /// </summary>
        public Color PurgeColor
        {
            get
            {
                return purgecolor;
            }

            set
            {
                purgecolor = value;
                OnPropertyChanged("PurgeColor");
            }
        }

        /// <summary>
        /// Gets or Sets the Color Used for the Failed files
        /// </summary>
        public Color FailedColor
        {
            get
            {
                return failedcolor;
            }

            set
            {
                failedcolor = value;
                OnPropertyChanged("FailedColor");
            }
        }

        /// <summary>
        /// Gets or Sets the Save Version for saving drawings
        /// </summary>
        public DwgVersion SaveVersion
        {
            get { return saveversion; }
            // Unlike the other setters, this one raises the custom DwgVersionChanged event instead
            // of PropertyChanged.
            set 
                {
                    // The equality guard stops the event firing when the same version is chosen
                    // again.
                    if (value != saveversion)
                    {
                        saveversion = value;
                        OnVersionChanged(saveversion); 
                    }
                }
        }

        /// <summary>
        /// Creates a Dictionary with values for available dwg versions
        /// </summary>
        /// <returns>Dictionary with values for available dwg versions</returns>
        private Dictionary<DwgVersion, string> createversions()
        {
            // Entries are added in display order, from newest to oldest, after the Current entry.
            // Adding a key twice would throw ArgumentException.
            Dictionary<DwgVersion, string> lookups = new Dictionary<DwgVersion, string>();
            //Current DWG file version
            lookups.Add(DwgVersion.Current, PurgeSettings.dictInfoText[enumBatchInfoTexts.Info40]);

            //Other version
            if (Autodesk.AutoCAD.ApplicationServices.Core.Application.Version.Major >= 22)
            {
                lookups.Add(DwgVersion.AC1027, "AutoCAD 2013");
                lookups.Add(DwgVersion.AC1024, "AutoCAD 2010");
            }
            else
            {
                lookups.Add(DwgVersion.AC1024, "AutoCAD 2010");
            }
            lookups.Add(DwgVersion.AC1021, "AutoCAD 2007");
            lookups.Add(DwgVersion.AC1800, "AutoCAD 2004");
            lookups.Add(DwgVersion.AC1015, "AutoCAD 2000");
            return lookups;
        }

    }   

}

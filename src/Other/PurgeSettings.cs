/*
 * Static store for the settings location and the paths derived from it, kept in a subsection of
 * the current AutoCAD user profile. AddToRegistry seeds the language and folder values only on a
 * first run. RetrieveFromRegistry reads them back and builds the batch, drawing and language XML
 * paths by plain concatenation, so the stored folder has to end in a backslash. getStngsFldrStatus
 * checks the folder in a fixed order and returns the first failure it meets.
 * ResetDwgPurgeSettingsFldr uses that check before storing a new folder and reloading, and
 * ShowStngsError turns the status into user text.
 */
using System.Collections.Generic;
using System.Linq;

using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Security.AccessControl;

using Autodesk.AutoCAD.ApplicationServices;

namespace BelneNor.Other
{
    public static class PurgeSettings
    {
        /// <summary>
        /// Results of the folder check; Okay is the only value that lets Initialize set up the
        /// on-open scan.
        /// </summary>
        public enum enumcheckStngs {Okay, StnsFldrNotFound, BatchStngsNotFound, DwgStngsNotFound, LangFldrNotFound, EngXmlNotFound, AccessDenied, FolderNameWrong};
        
        /// <summary>
        /// Defaults to English, and RetrieveFromRegistry replaces it with the stored language name;
        /// the language file check in getStngsFldrStatus uses whatever value this holds.
        /// </summary>
        public static string strdefaultlang = "English";
        /// <summary>
        /// These paths stay empty until RetrieveFromRegistry fills them from the stored folder.
        /// </summary>
        public static string fileDwgPurgeXML = "";
        public static string fileBatchPurgeXML = "";
        public static string fileLangXML = "";
        public static string folderStngs ="";
        public static bool boolDbxLoaded = false;
        /// <summary>
        /// Initialize sets this, and ResetDwgPurgeSettingsFldr sets it again, including on failure.
        /// </summary>
        public static enumcheckStngs canstart = enumcheckStngs.Okay;
        /// <summary>
        /// Replaced wholesale by XMLFunctions.getBatchInfoText during Initialize.
        /// </summary>
        public static Dictionary<BelneNor.Models.enumBatchInfoTexts, string> dictInfoText = new Dictionary<BelneNor.Models.enumBatchInfoTexts, string>();

        /// <summary>
        /// A static initializer, so the version info of the executing assembly is read when the
        /// class is first used.
        /// </summary>
        public static FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(GetAssembly().Location);
        public static Dictionary<string, string> langslist = new Dictionary<string,string>();
        /// <summary>
        /// Stays null until getLangFiles runs; it maps a language name (the file name without
        /// extension) to its full path.
        /// </summary>
        public static Dictionary<string,string> dictLanguages; 

        /// <summary>
        /// Property keys and names used by code outside this class.
        /// </summary>
        public const string strColorSuccess = "ColorSuccess";
        public const string strColorFailed = "ColorFailed";
        public const string strSaveAs = "SaveAs";
        public const string strBackupLoc = "BackupLoc";                   
        public const string strDisableBackup = "BackupFiles";                   
        public const string strCheckIndex = "IgnoreINDEXCTL";
 
        /// <summary>
        /// Name of the profile subsection holding the language and folder properties.
        /// </summary>
        private const string strJALROZASectionName = "BelneNor-072";
        public const string strAVVADWGPurgeSetngsName = "BelneNorSettings";
        public const string strJALROZABatchPurgeSetngsName = "JALROZABatchPurgeSettings";
        public const string strJALROZALangFileName = "JALROZALanguage";
        /// <summary>
        /// Profile property that holds the settings folder path, always stored with a trailing
        /// backslash.
        /// </summary>
        public const string strJALROZAStngsFolder = "JALROZADwgPurgeFolderLoc";

        /// <summary>
        /// The settings folder must have exactly this name; ResetDwgPurgeSettingsFldr compares
        /// against it.
        /// </summary>
        public const string strFolderName = "DwgPurgeSettings";
        public const string strAppName = "Drawing Purge";
        
        public const string strFileExt = ".xml";

        public static void AddToRegistry()
        {
            using (IConfigurationSection configSection = Application.UserConfigurationManager.OpenCurrentProfile())
            {
                // Writes only when the section is absent, so values a user already stored are
                // never overwritten.
                if (configSection.ContainsSubsection(strJALROZASectionName) == false)
                {
                    using (IConfigurationSection settingsSection = configSection.CreateSubsection(strJALROZASectionName))
                    {
                        settingsSection.WriteProperty(strJALROZALangFileName, strdefaultlang);
                        // LocateDefaultFolder returns an empty string on failure, which then fails
                        // the Directory.Exists check in getStngsFldrStatus.
                        settingsSection.WriteProperty(strJALROZAStngsFolder, LocateDefaultFolder());
                    }
                }
            }
        }

        public static void RetrieveFromRegistry()
        {
            using (IConfigurationSection configSection = Application.UserConfigurationManager.OpenCurrentProfile())
            {
                // If the section is missing, every field keeps its previous value.
                if (configSection.ContainsSubsection(strJALROZASectionName) == true)
                {
                    using (IConfigurationSection settingsSection = configSection.OpenSubsection(strJALROZASectionName))
                    {
                        // A missing property reads as an empty string, and the file paths below
                        // then become bare file names.
                        folderStngs = (string)settingsSection.ReadProperty(strJALROZAStngsFolder, "");                                            //folder to save DwgPurgeSettings
                        fileBatchPurgeXML = string.Format("{0}{1}{2}", folderStngs, strJALROZABatchPurgeSetngsName, strFileExt);                 //file name for batch settings
                        fileDwgPurgeXML = string.Format("{0}{1}{2}", folderStngs, strAVVADWGPurgeSetngsName, strFileExt);                     //file name for dwg settings
                        // The language path is the folder, then "Lang\", then the stored language
                        // name and ".xml"; for example, a folder C:\Cfg\DwgPurgeSettings\ and the
                        // language English give C:\Cfg\DwgPurgeSettings\Lang\English.xml.
                        fileLangXML = string.Format("{0}{1}{2}", getlangfldr(folderStngs), settingsSection.ReadProperty(strJALROZALangFileName, ""), strFileExt);         //file name for language 
                        strdefaultlang = (string)settingsSection.ReadProperty(strJALROZALangFileName, "");                                        //language
                    }
                }
            }
        }
        /// <summary>
        /// write the variable to the registry
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public static void UpdateRegistry(string name, string value)
        {
            using (IConfigurationSection configSection = Application.UserConfigurationManager.OpenCurrentProfile())
            {
                if (configSection.ContainsSubsection(strJALROZASectionName) == true)
                {
                    using (IConfigurationSection settingsSection = configSection.CreateSubsection(strJALROZASectionName))
                    {
                        settingsSection.WriteProperty(name, value);
                    }
                }
                else
                {
                    using (IConfigurationSection settingsSection = configSection.CreateSubsection(strJALROZASectionName))
                    {
                        settingsSection.WriteProperty(name, value);
                    }
                }
            }
        }
        /// <summary>
        /// Return the full language Folder path 
        /// </summary>
        /// <param name="fldr">the root folder</param>
        /// <returns></returns>
        private static string getlangfldr(string fldr)
        {
            // No separator is added before "Lang", so fldr must already end in a backslash.
            return fldr +  @"Lang\";

        }
        /// <summary>
        /// gets the available language files to use and fills it in PurgeSettings.dictLanguages
        /// </summary>
        /// <param name="fldr">load language files </param>
        public static void getLangFiles(string fldr)
        {
            // The dictionary is rebuilt on every call, so languages removed from the folder
            // disappear. Directory.GetFiles throws if the Lang folder does not exist.
            dictLanguages = new Dictionary<string, string>();
            foreach (string filepath in System.IO.Directory.GetFiles(getlangfldr(fldr), "*.xml"))
            {
                dictLanguages.Add(Path.GetFileNameWithoutExtension(filepath),filepath);
            }
        }
        /// <summary>
        /// Check whether the path specified has Read, Write permissions and files are available
        /// </summary>
        /// <param name="folder">folder path</param>
        /// <returns></returns>
        public static enumcheckStngs getStngsFldrStatus(string folder)
        {
            if (Directory.Exists(folder) == false)                                                  // check folder exists or not
                return enumcheckStngs.StnsFldrNotFound;

            CurrentUserSecurity objFldrSecurity = new CurrentUserSecurity();
            // The folder itself needs Modify rights, because the settings files inside it are
            // saved back by XMLFunctions.
            if (!objFldrSecurity.HasAccess(new DirectoryInfo(folder), FileSystemRights.Modify))     //check user has access to modify the folder
                return enumcheckStngs.AccessDenied;

            if (File.Exists(string.Format("{0}{1}{2}", folder, strJALROZABatchPurgeSetngsName, strFileExt)) == false)//check batchpurge settings file exists or not
                return enumcheckStngs.BatchStngsNotFound;

            FileInfo fi = new FileInfo(string.Format("{0}{1}{2}", folder, strJALROZABatchPurgeSetngsName, strFileExt));
            // A read-only attribute counts as AccessDenied even when the ACL grants Modify.
            if (!objFldrSecurity.HasAccess(fi, FileSystemRights.Modify) || fi.IsReadOnly)           //check the user has access to modify 
                return enumcheckStngs.AccessDenied;

            if (File.Exists(string.Format("{0}{1}{2}", folder, strAVVADWGPurgeSetngsName, strFileExt)) == false)//check dwgpurge settings file exists or not
                return enumcheckStngs.DwgStngsNotFound;

            fi = new FileInfo(string.Format("{0}{1}{2}", folder, strAVVADWGPurgeSetngsName, strFileExt));
            if (!objFldrSecurity.HasAccess(fi, FileSystemRights.Modify) || fi.IsReadOnly)           //check the user has access to modify 
                return enumcheckStngs.AccessDenied;
            
            if (Directory.Exists(getlangfldr(folder)) == false)                                 // check Lang folder exists or not
                return enumcheckStngs.LangFldrNotFound;

            // The file checked is the currently stored language, which need not be English despite
            // the status name.
            if (File.Exists(string.Format("{0}{1}{2}", getlangfldr(folder), strdefaultlang, strFileExt)) == false)   // check language file exists or not
                return enumcheckStngs.EngXmlNotFound;

            fi = new FileInfo(string.Format("{0}{1}{2}", getlangfldr(folder), strdefaultlang, strFileExt));
            if (!objFldrSecurity.HasAccess(fi, FileSystemRights.Modify) || fi.IsReadOnly)           //check the user has access to modify 
                return enumcheckStngs.AccessDenied;

            return enumcheckStngs.Okay;
        }
        /// <summary>
        /// Reset DwgPurge settings folder location 
        /// </summary>
        /// <param name="path">Path chosen by user</param>
        /// <returns></returns>
        public static string ResetDwgPurgeSettingsFldr(string path)
        {
            DirectoryInfo dir = new DirectoryInfo(path);

            // An exact, case-sensitive match on the last path segment; for example,
            // "D:\Cfg\DwgPurgeSettings" passes, while "D:\Cfg\dwgpurgesettings" gives
            // FolderNameWrong.
            if (dir.Name == strFolderName )                                     // the directory should be named 'DwgPurgeSettings'
            {
                // canstart takes the result even when it fails, so a rejected folder leaves it
                // non-Okay.
                canstart = getStngsFldrStatus(path + "\\");                     // checks the settings folder etc
                if (canstart == enumcheckStngs.Okay)                        
                {
                    // The order matters: store the new folder, re-derive every file path from it,
                    // then rebuild the language list from that folder.
                    UpdateRegistry(strJALROZAStngsFolder, path + "\\");           // update the  variable in the registry
                    RetrieveFromRegistry();                                     // reload
                    getLangFiles(path + "\\");                                  // get the language files from the current settings folder
                }
            }
            else
                canstart = enumcheckStngs.FolderNameWrong;

            return ShowStngsError(canstart);
        }
        /// <summary>
        /// Showd error and how to fix them
        /// </summary>
        /// <param name="err"></param>
        /// <returns></returns>
        private static string ShowStngsError(enumcheckStngs err)
        {
            string strError = "";
            switch (err)
            {
                case enumcheckStngs.AccessDenied:                           
                    strError = " read/write permission \n Note: Check whether the folder/files are read-only";
                    break;
                case enumcheckStngs.BatchStngsNotFound:                     
                    strError = string.Format(" '{0}{1}' file", strJALROZABatchPurgeSetngsName, strFileExt);
                    break;
                case enumcheckStngs.DwgStngsNotFound:                       
                    strError = string.Format("'{0}{1}' file", strAVVADWGPurgeSetngsName, strFileExt);
                    break;
                case enumcheckStngs.EngXmlNotFound:                         
                    strError = string.Format("'{0}{1}' file in 'Lang' folder", strdefaultlang, strFileExt);
                    break;
                case enumcheckStngs.LangFldrNotFound:                       
                    strError = "a folder named 'Lang'";
                    break;
                case enumcheckStngs.FolderNameWrong:                        
                    return string.Format("Folder name should be {0}", strFolderName);
                case enumcheckStngs.StnsFldrNotFound:
                    return string.Format("'{0}' folder not found", strFolderName);
                case enumcheckStngs.Okay:                                   
                    return "Done";
            }
            return string.Format("'{0}' folder should have {1}", strFolderName, strError);
        }
        /// <summary>
        /// Locates DwgPurgeSettings Folder from the dll
        /// </summary>
        /// <returns></returns>
        public static string LocateDefaultFolder()
        {
            try
            {
                string path =
                        Path.GetFullPath(Path.Combine(Path.GetDirectoryName(GetAssembly().Location), @"..\..\"));
                return string.Format(@"{0}{1}{2}", path, strFolderName, @"\");
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Always returns the assembly that contains this class, which is the one whose location
        /// and version are used above.
        /// </summary>
        public static Assembly GetAssembly()
        {
            return Assembly.GetExecutingAssembly();
        }
    }
}

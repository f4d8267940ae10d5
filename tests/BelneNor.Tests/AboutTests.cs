/*
 * Tests for resetting the settings folder and for the About tab, each run on a fresh batch window
 * from BatchWindow. The two reset tests point PurgeSettings at a private copy of the settings
 * folder. They restore the saved folder in finally, because the folder is kept where
 * RetrieveFromRegistry reads it back and would otherwise carry over to later tests.
 */
using System.IO;
using BelneNor.Controllers;
using BelneNor.Models;
using BelneNor.Other;
using BelneNor.Views;
using Xunit;

namespace BelneNor.Tests
{
    public class AboutTests : BatchWindow
    {
        /// <summary>
        /// The parent names r1 to r4 keep copies that share a folder name, such as strFolderName,
        /// apart.
        /// </summary>
        private static string CopyOfSettings(string parent, string name)
        {
            string folder = Path.Combine(TestEnvironment.Root, parent, name);
            TestEnvironment.CopyFolder(TestEnvironment.SettingsFolder, folder);
            return folder;
        }

        [Fact]
        public void ResetAcceptsOnlyACompleteFolderNamedDwgPurgeSettings()
        {
            // Held as read, with its trailing backslash, so the finally block can put it back.
            string original = PurgeSettings.folderStngs;
            try
            {
                // A folder with the wrong name is refused on its name alone, even though its
                // contents are a full copy.
                Assert.Equal("Folder name should be DwgPurgeSettings", PurgeSettings.ResetDwgPurgeSettingsFldr(CopyOfSettings("r1", "Settings")));
                Assert.Equal(PurgeSettings.enumcheckStngs.FolderNameWrong, PurgeSettings.canstart);

                string incomplete = CopyOfSettings("r2", PurgeSettings.strFolderName);
                File.Delete(Path.Combine(incomplete, "BelneNorSettings.xml"));
                Assert.Equal("'DwgPurgeSettings' folder should have 'BelneNorSettings.xml' file", PurgeSettings.ResetDwgPurgeSettingsFldr(incomplete));
                Assert.Equal(PurgeSettings.enumcheckStngs.DwgStngsNotFound, PurgeSettings.canstart);
                // Reading back after a refusal still gives the original folder, so a refused reset
                // stores nothing.
                PurgeSettings.RetrieveFromRegistry();
                Assert.Equal(original, PurgeSettings.folderStngs);

                string good = CopyOfSettings("r3", PurgeSettings.strFolderName);
                Assert.Equal("Done", PurgeSettings.ResetDwgPurgeSettingsFldr(good));
                Assert.Equal(PurgeSettings.enumcheckStngs.Okay, PurgeSettings.canstart);
                PurgeSettings.RetrieveFromRegistry();
                // An accepted folder is stored with a backslash appended, which is why the restore
                // trims it off.
                Assert.Equal(good + "\\", PurgeSettings.folderStngs);
            }
            finally
            {
                PurgeSettings.ResetDwgPurgeSettingsFldr(original.TrimEnd('\\'));
            }
        }

        [Fact]
        public void AfterAResetTheNextBatchWindowReadsAndWritesTheNewFolder()
        {
            string original = PurgeSettings.folderStngs;
            string file = Path.Combine(CopyOfSettings("r4", PurgeSettings.strFolderName), "JALROZABatchPurgeSettings.xml");
            // Both values are flipped in the copy so that what the new window shows and writes can
            // only come from the new folder.
            File.WriteAllText(file, File.ReadAllText(file).Replace("<SavetoDiffFolder>False", "<SavetoDiffFolder>True").Replace("<DontSave>True", "<DontSave>False"));
            try
            {
                Assert.Equal("Done", PurgeSettings.ResetDwgPurgeSettingsFldr(Path.GetDirectoryName(file)));
                using (MainWindow next = new MainWindow())
                {
                    MainController controller = new MainController(next);
                    Assert.Equal(enumDrawingSaveOptions.SavetoDiffFolder, controller.getModel<BatchPurgeModel>(enumTabNames.tabPurge).SaveOption);
                    // The radio is set while the window is open, and the file is checked after it
                    // is disposed, so the choice reaches disk as it is made.
                    controller.getChildView<tabBatchPurgeSettings>(enumTabNames.tabBatchStngs).getRdDontSave().Checked = true;
                }
                Assert.Contains("<DontSave>True", File.ReadAllText(file));
            }
            finally
            {
                PurgeSettings.ResetDwgPurgeSettingsFldr(original.TrimEnd('\\'));
            }
        }

        [Fact]
        public void BackupOptionIsWrittenAtOnceAndItsWarningShowsWhileOff()
        {
            window.getMainTabControl().SelectedTab = main.getTabPage(enumTabNames.tabAbout);
            Assert.Contains("Version: " + PurgeSettings.fvi.FileVersion, aboutTab.getlblVersion().Text);

            // Each toggle writes DisableBackup at once, and the warning is visible only while the
            // box is unchecked.
            aboutTab.getchkDisableBackup().Checked = false;
            Assert.Equal("False", XMLFunctions.getValue(PurgeSettings.strDisableBackup));
            Assert.True(aboutTab.gettxtDisableWarning().Visible);

            aboutTab.getchkDisableBackup().Checked = true;
            Assert.Equal("True", XMLFunctions.getValue(PurgeSettings.strDisableBackup));
            Assert.False(aboutTab.gettxtDisableWarning().Visible);
        }
    }
}

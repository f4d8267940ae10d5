/*
 * Checks the start-up state: the settings folder status, the loaded info texts and languages, the
 * main window's tab names, and how getStngsFldrStatus reports each part missing from a copied
 * settings folder. The constructor calls TestEnvironment.Start before every test, and its started
 * flag makes the setup run only once.
 */
using System.IO;
using BelneNor.Controllers;
using BelneNor.Models;
using BelneNor.Other;
using BelneNor.Views;
using Xunit;

namespace BelneNor.Tests
{
    public class StartTests
    {
        public StartTests()
        {
            // xUnit builds a new instance of this class for each test, so every test passes
            // through here, but only the first call does any setup.
            TestEnvironment.Start();
        }

        [Fact]
        public void InitializeLoadsTheSettingsFolderAndItsTexts()
        {
            Assert.Equal(PurgeSettings.enumcheckStngs.Okay, PurgeSettings.canstart);
            Assert.Equal(PurgeSettings.enumcheckStngs.Okay, PurgeSettings.getStngsFldrStatus(PurgeSettings.LocateDefaultFolder()));
            // This is the number of info texts loaded from the English language file.
            Assert.Equal(76, PurgeSettings.dictInfoText.Count);
            Assert.Equal("Batch Purge", PurgeSettings.dictInfoText[enumBatchInfoTexts.Info22]);
            Assert.Contains("English", PurgeSettings.dictLanguages.Keys);
        }

        [Fact]
        public void BatchPurgeWindowHasItsSixTabsNamedFromTheLanguageFile()
        {
            using (MainWindow window = new MainWindow())
            {
                // The controller is created only for what its constructor does to the window, such
                // as naming the tabs, and is not kept.
                new MainController(window);
                string[] names = new string[window.getMainTabControl().TabPages.Count];
                for (int i = 0; i < names.Length; i++)
                    names[i] = window.getMainTabControl().TabPages[i].Text;
                Assert.Equal(new[] { "Batch Purge", "Batch Settings", "Drawing Purge Settings", "List of Xrefs", "Extra Tools", "About" }, names);
            }
        }

        [Fact]
        public void FolderCheckNamesTheFirstMissingPart()
        {
            // The trailing backslash is needed because the status check and the steps below append
            // names directly to the folder path.
            string folder = Path.Combine(TestEnvironment.Root, "check", PurgeSettings.strFolderName) + "\\";
            Assert.Equal(PurgeSettings.enumcheckStngs.StnsFldrNotFound, PurgeSettings.getStngsFldrStatus(folder));

            TestEnvironment.CopyFolder(TestEnvironment.SettingsFolder, folder.TrimEnd('\\'));
            Assert.Equal(PurgeSettings.enumcheckStngs.Okay, PurgeSettings.getStngsFldrStatus(folder));

            // Each step removes a part that is checked earlier than the one before it, so the
            // statuses show the check order: batch settings file, its write access, drawing
            // settings file, Lang folder, English.xml.
            File.Delete(folder + "Lang\\English.xml");
            Assert.Equal(PurgeSettings.enumcheckStngs.EngXmlNotFound, PurgeSettings.getStngsFldrStatus(folder));
            Directory.Delete(folder + "Lang", true);
            Assert.Equal(PurgeSettings.enumcheckStngs.LangFldrNotFound, PurgeSettings.getStngsFldrStatus(folder));
            File.Delete(folder + PurgeSettings.strAVVADWGPurgeSetngsName + PurgeSettings.strFileExt);
            Assert.Equal(PurgeSettings.enumcheckStngs.DwgStngsNotFound, PurgeSettings.getStngsFldrStatus(folder));
            File.SetAttributes(folder + PurgeSettings.strJALROZABatchPurgeSetngsName + PurgeSettings.strFileExt, FileAttributes.ReadOnly);
            Assert.Equal(PurgeSettings.enumcheckStngs.AccessDenied, PurgeSettings.getStngsFldrStatus(folder));
            // The read-only flag is cleared first because File.Delete throws on a read-only file.
            File.SetAttributes(folder + PurgeSettings.strJALROZABatchPurgeSetngsName + PurgeSettings.strFileExt, FileAttributes.Normal);
            File.Delete(folder + PurgeSettings.strJALROZABatchPurgeSetngsName + PurgeSettings.strFileExt);
            Assert.Equal(PurgeSettings.enumcheckStngs.BatchStngsNotFound, PurgeSettings.getStngsFldrStatus(folder));
        }
    }
}

/*
 * Tests that the batch settings tab and the drawing purge settings tab write each change both to
 * their XML settings file and to their models, and that a bad save folder or file suffix stops a
 * purge from starting. The window, model, tabs and helpers such as Purge, Row and Text come from
 * BatchWindow. Stored re-reads a settings file, so each assertion checks what was written to disk.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using BelneNor.Controllers;
using BelneNor.Models;
using BelneNor.Other;
using BelneNor.Views;
using Xunit;

namespace BelneNor.Tests
{
    public class SettingsTabTests : BatchWindow
    {
        private static string Stored(string file, string key)
        {
            // The file is loaded again on every call, and First throws when no element has that
            // name, so a key that was never written fails the test.
            return XDocument.Load(file).Descendants(key).First().Value;
        }

        [Fact]
        public void EachTabWritesAChangeToItsSettingsFileAndModel()
        {
            // The position in PurgeOptions is used as the check list index, which assumes the
            // check list items are in the same order.
            int layers = model.PurgeOptions.FindIndex(o => o.MyTag == enumPurgeTags.PurgeLayers);
            settingsTab.getPurgeCheckList().SetItemChecked(layers, false);
            try
            {
                Assert.False(model.getOption(enumPurgeTags.PurgeLayers).IsSelected);
                Assert.Equal("False", Stored(PurgeSettings.fileBatchPurgeXML, "PurgeLayers"));
                // Unchecking an option hides its column in the purge list by setting its width to
                // zero.
                Assert.Equal(0, purgeTab.getFilesListView().Columns["PurgeLayers"].Width);
            }
            finally
            {
                // The option is checked again even if an assertion fails, so the tests that run
                // after this one see it turned on.
                settingsTab.getPurgeCheckList().SetItemChecked(layers, true);
            }

            tabDwgPurgeSettings dwgTab = main.getChildView<tabDwgPurgeSettings>(enumTabNames.tabDwgStngs);
            dwgTab.getRdXrefPrompt().Checked = true;
            // Checking the second radio button clears the first, so the file ends with never set
            // to True and prompt set to False.
            dwgTab.getRdXrefDont().Checked = true;
            Assert.Equal("True", Stored(PurgeSettings.fileDwgPurgeXML, "rdXrefNeverPurge"));
            Assert.Equal("False", Stored(PurgeSettings.fileDwgPurgeXML, "rdXrefPromptPurge"));
            // A new controller builds its model from the file, which proves the choice was saved
            // and not only held in memory.
            DrawingPurgeSettingsModel next = (DrawingPurgeSettingsModel)new DwgSettingsController().getModel();
            Assert.True(next.XrefPurgeNever.IsSelected);
            Assert.False(next.XrefPurgePrompt.IsSelected);
        }

        [Fact]
        public void MissingSaveFolderOrBadSuffixKeepsPurgeFromStarting()
        {
            string dir = TestEnvironment.Drawings("plain.dwg");
            settingsTab.getRdSaveFldr().Checked = true;
            settingsTab.getTxtBoxSaveFldr().Text = Path.Combine(dir, "missing");
            settingsTab.getTxtBoxSuffix().Text = "";
            // Starting on the first tab makes the later switch to the batch settings tab show that
            // validation moved the user.
            window.getMainTabControl().SelectedIndex = 0;

            Purge(Path.Combine(dir, "plain.dwg"));
            Assert.False(model.IsValidSavePath);
            Assert.Same(main.getTabPage(enumTabNames.tabBatchStngs), window.getMainTabControl().SelectedTab);

            settingsTab.getTxtBoxSaveFldr().Text = dir;
            // The '*' character is not allowed in Windows file names, so this suffix fails
            // validation.
            settingsTab.getTxtBoxSuffix().Text = "a*b";
            purgeTab.getPurgeButton().PerformClick();
            Assert.False(model.IsValidSuffix);

            Assert.False(model.CancelBtnVisible);
            // With no cancel button and an unchanged row status, the purge never started.
            Assert.Equal(Text(enumBatchInfoTexts.Info12), Row("plain.dwg").SubItems["DwgStatus"].Text);
        }
    }
}

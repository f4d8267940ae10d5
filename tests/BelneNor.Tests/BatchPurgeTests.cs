/*
 * End-to-end tests of the batch purge tab. Each test copies drawings into a fresh folder, sets
 * save options on the settings tab, runs Purge from BatchWindow, then checks the list rows, the
 * status line and the saved files as text. An unpurged drawing still holds "| Old |" and a purged
 * one does not. The second half of a test reuses the same window and clears the list with Remove
 * All first.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelneNor.Controllers;
using BelneNor.Views;
using BelneNor.Models;
using Xunit;

namespace BelneNor.Tests
{
    public class BatchPurgeTests : BatchWindow
    {
        [Fact]
        public void PurgesTheListSavingWithTheSuffixAndMarksTheDrawingThatFails()
        {
            string dir = TestEnvironment.Drawings("plain.dwg");
            // A .dwg file that is not a drawing fails to read, and its row shows the status name
            // eBadDwgHeader.
            File.WriteAllText(Path.Combine(dir, "broken.dwg"), "not a drawing");
            // With Replace chosen and the backup box unchecked, the suffix sends the purged copy
            // to plain_p.dwg while plain.dwg keeps its old content.
            settingsTab.getRdReplace().Checked = true;
            aboutTab.getchkDisableBackup().Checked = false;
            settingsTab.getTxtBoxSuffix().Text = "_p";

            Purge(Path.Combine(dir, "plain.dwg"), Path.Combine(dir, "broken.dwg"));

            Assert.Equal(Text(enumBatchInfoTexts.Info6), Row("plain.dwg").SubItems["DwgStatus"].Text);
            Assert.Equal("1", Row("plain.dwg").SubItems["PurgeLayers"].Text);
            Assert.Equal(model.PurgeColor, Row("plain.dwg").BackColor);
            Assert.Equal("eBadDwgHeader", Row("broken.dwg").SubItems["DwgStatus"].Text);
            Assert.Equal(model.FailedColor, Row("broken.dwg").BackColor);
            Assert.Contains("Purged: 1 | Skipped: 0 | Failed: 1", purgeTab.getStatusLabelDwgInfo().Text);
            Assert.DoesNotContain("| Old |", Saved(Path.Combine(dir, "plain_p.dwg")));
            Assert.Contains("| Old |", Saved(Path.Combine(dir, "plain.dwg")));

            // A folder stands where the purged copy is to be saved, so the save fails.
            purgeTab.getRemoveAll().PerformClick();
            // broken.dwg is now a valid copy, so it reads and purges, and only the save into
            // broken_p.dwg, blocked by the folder, fails.
            Directory.CreateDirectory(Path.Combine(dir, "broken_p.dwg"));
            File.Copy(Path.Combine(dir, "plain.dwg"), Path.Combine(dir, "broken.dwg"), true);
            main.getChildController<BatchPurgeController>(enumTabNames.tabPurge).addFilestoList(new[] { Path.Combine(dir, "broken.dwg") });
            purgeTab.getPurgeButton().PerformClick();
            Form message = null;
            // The failed save opens a form besides the main window; it is found, closed on its own
            // thread through Invoke, and only then does the test wait for the run to end.
            TestEnvironment.PumpUntil(() => (message = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != window)) != null);
            message.Invoke(new Action(message.Close));
            TestEnvironment.PumpUntil(() => !model.CancelBtnVisible);

            // A failed save shows Info64 with "**" before it, unlike the read failure above, which
            // shows the status name.
            Assert.Equal("**" + Text(enumBatchInfoTexts.Info64), Row("broken.dwg").SubItems["DwgStatus"].Text);
            Assert.Equal(model.FailedColor, Row("broken.dwg").BackColor);
            Assert.Contains("Purged: 0 | Skipped: 0 | Failed: 1", purgeTab.getStatusLabelDwgInfo().Text);
        }

        [Fact]
        public void ReplaceWithBackupCopiesTheOriginalFirst()
        {
            using (MainWindow closed = new MainWindow())
            {
                new MainController(closed);
                closed.Show();
                closed.Close();
            }
            string dir = TestEnvironment.Drawings("plain.dwg");
            // The backup folder sits inside the drawings folder, and the backup box is checked
            // below, unlike in the first test.
            string backup = Directory.CreateDirectory(Path.Combine(dir, "backup")).FullName;
            settingsTab.getRdReplace().Checked = true;
            aboutTab.getchkDisableBackup().Checked = true;
            settingsTab.getTxtBoxBackupFldr().Text = backup;

            Purge(Path.Combine(dir, "plain.dwg"));

            Assert.DoesNotContain("| Old |", Saved(Path.Combine(dir, "plain.dwg")));
            // The copy's name after the hyphen is not fixed by the test, hence the wildcard; it
            // keeps the unpurged content.
            string copy = Assert.Single(Directory.GetFiles(backup, "plain-*.dwg"));
            Assert.Contains("| Old |", Saved(copy));

            // The drawing is held open elsewhere, so its backup copy fails and the run stops.
            purgeTab.getRemoveAll().PerformClick();
            string locked = Path.Combine(dir, "plain.dwg");
            main.getChildController<BatchPurgeController>(enumTabNames.tabPurge).addFilestoList(new[] { locked });
            // FileShare.None keeps the drawing locked for the whole run, so its backup copy fails.
            // The run then stops with Info2 on the progress bar, re-enables Purge and adds no
            // second backup.
            using (new FileStream(locked, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                purgeTab.getPurgeButton().PerformClick();
                TestEnvironment.PumpUntil(() => !model.CancelBtnVisible);
            }
            Assert.Equal(Text(enumBatchInfoTexts.Info2), purgeTab.getProgressBar().Text);
            Assert.True(purgeTab.getPurgeButton().Enabled);
            Assert.Single(Directory.GetFiles(backup));
        }

        [Fact]
        public void SavesIntoAnotherFolderOrNotAtAll()
        {
            string dir = TestEnvironment.Drawings("plain.dwg");
            string other = Directory.CreateDirectory(Path.Combine(dir, "out")).FullName;
            // A fixed time shows that the copy saved to the other folder keeps the source's
            // last-write time.
            DateTime modified = new DateTime(2020, 5, 4, 3, 2, 1);
            File.SetLastWriteTime(Path.Combine(dir, "plain.dwg"), modified);
            settingsTab.getRdSaveFldr().Checked = true;
            settingsTab.getTxtBoxSaveFldr().Text = other;

            Purge(Path.Combine(dir, "plain.dwg"));
            Assert.DoesNotContain("| Old |", Saved(Path.Combine(other, "plain.dwg")));
            Assert.Equal(modified, File.GetLastWriteTime(Path.Combine(other, "plain.dwg")));

            purgeTab.getRemoveAll().PerformClick();
            // Deleting the earlier copy lets the next check show that a Don't Save run writes
            // nothing there and leaves the source unpurged.
            File.Delete(Path.Combine(other, "plain.dwg"));
            settingsTab.getRdDontSave().Checked = true;
            Purge(Path.Combine(dir, "plain.dwg"));

            Assert.Equal(Text(enumBatchInfoTexts.Info13), Row("plain.dwg").SubItems["DwgStatus"].Text);
            Assert.False(File.Exists(Path.Combine(other, "plain.dwg")));
            Assert.Contains("| Old |", Saved(Path.Combine(dir, "plain.dwg")));
        }

        [Fact]
        public void XrefListShowsEachPurgedDrawingsXrefsAndPutsThemInTheBatchList()
        {
            string dir = TestEnvironment.Drawings("sample.dwg", "site.dwg");
            settingsTab.getRdDontSave().Checked = true;
            // The option is switched off again in finally even if the purge throws.
            model.getOption(enumBatchPurgeGeneralTags.CreateListofXrefs).IsSelected = true;
            try
            {
                Purge(Path.Combine(dir, "sample.dwg"));
            }
            finally
            {
                model.getOption(enumBatchPurgeGeneralTags.CreateListofXrefs).IsSelected = false;
            }

            tabListofXrefs xrefTab = main.getChildView<tabListofXrefs>(enumTabNames.tabXrefs);
            // One top node for the purged drawing, with one child holding site.dwg's full path,
            // and the DwgXrefs column shows Info28 with the count 1.
            TreeNode parent = Assert.Single(xrefTab.getXrefTree().Nodes.Cast<TreeNode>());
            Assert.Equal(Path.Combine(dir, "site.dwg"), Assert.Single(parent.Nodes.Cast<TreeNode>()).Text);
            Assert.Equal(Text(enumBatchInfoTexts.Info28) + ":1", Row("sample.dwg").SubItems["DwgXrefs"].Text);

            window.getMainTabControl().SelectedTab = main.getTabPage(enumTabNames.tabXrefs);
            // Afterwards the batch list holds a single row, site.dwg.
            xrefTab.getBtnAddXref().PerformClick();
            Assert.Equal("site.dwg", Assert.Single(purgeTab.getFilesListView().Items.Cast<ListViewItem>()).Text);
        }

        [Fact]
        public void FolderScanTakesDrawingsOnlyAndSubFoldersWhenAsked()
        {
            string dir = TestEnvironment.Drawings("plain.dwg");
            // The scan must skip notes.txt, and inner.dwg in the subfolder is found only when
            // IncludeSubdir is selected.
            File.WriteAllText(Path.Combine(dir, "notes.txt"), "");
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            File.Copy(Path.Combine(dir, "plain.dwg"), Path.Combine(dir, "sub", "inner.dwg"));

            foreach (bool subfolders in new[] { true, false })
            {
                model.getOption(enumBatchPurgeGeneralTags.IncludeSubdir).IsSelected = subfolders;
                purgeTab.getRemoveAll().PerformClick();
                purgeTab.getTxtPastdFldr().Text = dir;
                purgeTab.getCheckPastedFldrBtn().PerformClick();
                // The scan runs like a purge run and is waited on until the cancel button hides.
                // Subfolders on gives plain.dwg and inner.dwg (2); off gives plain.dwg alone (1).
                TestEnvironment.PumpUntil(() => !model.CancelBtnVisible);
                Assert.Equal(subfolders ? 2 : 1, purgeTab.getFilesListView().Items.Count);
            }

            // The list is not cleared first, so the single row left from the last pass shows that
            // a missing folder neither adds nor removes rows.
            purgeTab.getTxtPastdFldr().Text = Path.Combine(dir, "missing");
            purgeTab.getCheckPastedFldrBtn().PerformClick();
            Assert.Single(purgeTab.getFilesListView().Items);
        }
    }
}

/*
 * Base for the window tests, building the batch window as BATCH-PURGE does. xUnit creates a new
 * instance for each test, so every test gets a new window, controller and model, and Dispose
 * closes them. The constructor starts the test environment, installs a Windows Forms
 * synchronization context on the test thread and shows the window. The helpers drive a run through
 * the controller and the Purge button, then find rows and info texts for the asserts.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BelneNor.Controllers;
using BelneNor.Models;
using BelneNor.Other;
using BelneNor.Views;

namespace BelneNor.Tests
{
    /// <summary>
    /// The batch window as BATCH-PURGE builds it, shown, with its tabs at hand.
    /// </summary>
    public abstract class BatchWindow : IDisposable
    {
        protected readonly MainWindow window;
        protected readonly MainController main;
        protected readonly BatchPurgeModel model;
        protected readonly tabBatchPurge purgeTab;
        protected readonly tabBatchPurgeSettings settingsTab;
        protected readonly tabAbout aboutTab;

        protected BatchWindow()
        {
            TestEnvironment.Start();
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            window = new MainWindow();
            main = new MainController(window);
            model = main.getModel<BatchPurgeModel>(enumTabNames.tabPurge);
            purgeTab = main.getChildView<tabBatchPurge>(enumTabNames.tabPurge);
            settingsTab = main.getChildView<tabBatchPurgeSettings>(enumTabNames.tabBatchStngs);
            aboutTab = main.getChildView<tabAbout>(enumTabNames.tabAbout);
            window.Show();
            // Handles the messages raised by Show so the window is ready before a test clicks
            // anything.
            Application.DoEvents();
        }

        /// <summary>
        /// Adds the drawings to the list, presses Purge and waits for the run to end.
        /// </summary>
        protected void Purge(params string[] files)
        {
            main.getChildController<BatchPurgeController>(enumTabNames.tabPurge).addFilestoList(files);
            purgeTab.getPurgeButton().PerformClick();
            // A run counts as ended once the model hides the cancel button, and messages are
            // pumped until then.
            TestEnvironment.PumpUntil(() => !model.CancelBtnVisible);
        }

        protected ListViewItem Row(string name)
        {
            // Rows are matched on the DwgName column; First throws InvalidOperationException when
            // no row has that name.
            return purgeTab.getFilesListView().Items.Cast<ListViewItem>().First(i => i.SubItems[enumMainTags.DwgName.ToString()].Text == name);
        }

        protected static string Text(enumBatchInfoTexts tag)
        {
            return PurgeSettings.dictInfoText[tag];
        }

        protected static string Saved(string path)
        {
            return File.ReadAllText(path);
        }

        public void Dispose()
        {
            window.Close();
            window.Dispose();
        }
    }
}

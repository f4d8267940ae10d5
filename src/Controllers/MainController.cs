/*
 * Owns the batch purge window and its tabs. A constructor creates the fixed set of tab
 * controllers, puts each one's user control on its own tab page, and caches the purge tab's
 * controller and view. Other code finds a tab's controller, model or view by its enumTabNames tag.
 * In xref mode, started by the constructor that takes a file list, the settings, extra-tools and
 * xref pages are hidden and the purge tab is limited to the given files.
 */
using System;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using BelneNor.Models;
using BelneNor.Other;
using BelneNor.Views;
using System.Collections.Generic;
using System.Linq;

namespace BelneNor.Controllers
{
    public class MainController : IDisposable
    {
        /// <summary>
        /// Tab controllers in creation order; lookups return the first one with a matching tag.
        /// </summary>
        private List<ITab> _mytabs;
        private MainWindow _mainview;
        /// <summary>
        /// Set only by the constructor that takes files; it stays null when the other constructor
        /// is used.
        /// </summary>
        private List<string> dwgxrefFiles;

        private BatchPurgeController purgecntrl;
        private tabBatchPurge purgetab;



        #region Convert Model to IModel independent
        /// <summary>
        /// Convert.ChangeType returns the object unchanged when it already has the target type; any
        /// other type would need IConvertible and otherwise throws InvalidCastException.
        /// </summary>
        private T ConvertModel<T>(IModel value)
        {
            return (T)Convert.ChangeType(value, typeof(T));
        }

        private T ConvertView<T>(UserControl value)
        {
            return (T)Convert.ChangeType(value, typeof(T));
        }

        private T ConvertController<T>(ITab value)
        {
            return (T)Convert.ChangeType(value, typeof(T));
        }
        #endregion

        #region Constructors
        /// <summary>
        /// The tabs must exist before initializeview, because it looks up the purge tab by its tag.
        /// </summary>
        public MainController(MainWindow view)
        {
            this._mainview = view;
            _mytabs = new List<ITab>();
            createTabsForBatchpurge();
            this.initializeview(false);
        }

        /// <summary>
        /// Same setup, but initializeview(true) hides the pages that are not needed when purging a
        /// fixed list of files.
        /// </summary>
        public MainController(MainWindow view, List<string> files)
        {
            this._mainview = view;
            _mytabs = new List<ITab>();
            this.dwgxrefFiles = files;
            createTabsForBatchpurge();
            this.initializeview(true);
        }
        #endregion

        #region Methods for processing children values
        public T getModel<T>(enumTabNames tag)
        {
            return ConvertModel<T>(getChildController(tag).getModel());
        }

        public T getChildView<T>(enumTabNames tag)
        {
            return ConvertView<T>(getChildController(tag).getMyUserControl());
        }

        /// <summary>
        /// This method gets the child controller from the list of tabs
        /// </summary>
        /// <param name="tag">Name of the command tag to identify the Controller</param>
        /// <returns>ITab that executes the operations</returns>
        public ITab getChildController(enumTabNames tag)
        {
            var ctrl = from t in _mytabs where t.MyTag.Equals(tag) select t;
            // First() throws InvalidOperationException when no tab has the tag.
            return ctrl.First();
        }

        /// <summary>
        /// This method gets the child controller from the list of tabs
        /// </summary>
        /// <typeparam name="T">Name of the controller to return</typeparam>
        /// <param name="tag">Name of the tag to identify the Controller</param>
        /// <returns>Converted controller type</returns>
        public T getChildController<T>(enumTabNames tag)
        {
            var ctrl = from t in _mytabs where t.MyTag.Equals(tag) select t;
            return ConvertController<T>(ctrl.First());
        }

        public TabPage getTabPage(enumTabNames tag)
        {
            var ctrl = from t in _mytabs where t.MyTag.Equals(tag) select t;
            // Returns null if the user control has not been placed on a TabPage yet, that is,
            // before updateTabList has run.
            return ctrl.First().getMyUserControl().Parent as TabPage;
        }

        #endregion

        public MainWindow getMainView()
        {
            return this._mainview;
        }

        private void updateTabList(bool isfromxref = false)
        {
            // Add all tabs to form
            foreach (ITab tab in _mytabs)
            {
                //create the tapage and addto the mainwindow and make it visible
                TabPage page = new TabPage(getChildController(tab.MyTag).Name);
                // The page is added before its control, so the control gets a parent page even if
                // the page is removed again below.
                _mainview.getMainTabControl().TabPages.Add(page);
                page.UseVisualStyleBackColor = true;
                page.Controls.Add(tab.getMyUserControl());
                tab.getMyUserControl().Dock = DockStyle.Fill;
                if (isfromxref)
                {
                    // In xref mode these three pages are taken off the tab control, but their
                    // controllers and views stay in _mytabs and can still be looked up.
                    if (tab.MyTag == enumTabNames.tabDwgStngs || tab.MyTag == enumTabNames.tabExtraTools || tab.MyTag == enumTabNames.tabXrefs)
                    {
                        _mainview.getMainTabControl().TabPages.Remove(page);
                    }
                }
            }
        }

        private void initializeview(bool isfromxref = false)
        {
            updateTabList(isfromxref);
            // Caches the purge tab's controller and view so that ShowXrefsToPurge and the Close
            // button can use them without further lookups.
            this.purgecntrl = getChildController<BatchPurgeController>(enumTabNames.tabPurge);
            this.purgetab = getChildView<tabBatchPurge>(enumTabNames.tabPurge);
            _mainview.CancelButton = purgetab.getCloseBtn();
        }

        /// <summary>
        /// The order here is the order of the tab pages in the window.
        /// </summary>
        private void createTabsForBatchpurge()
        {
            _mytabs.Add(new BatchPurgeController(PurgeSettings.dictInfoText[enumBatchInfoTexts.Info22],this,false));
            _mytabs.Add(new BatchPurgeSettingsController(PurgeSettings.dictInfoText[enumBatchInfoTexts.Info23],this));
            _mytabs.Add(new DwgSettingsController(PurgeSettings.dictInfoText[enumBatchInfoTexts.Info24],this));
            _mytabs.Add(new ListofXrefsController(PurgeSettings.dictInfoText[enumBatchInfoTexts.Info25],this));
            _mytabs.Add(new ExtraToolsController(PurgeSettings.dictInfoText[enumBatchInfoTexts.Info11],this));
            _mytabs.Add(new AboutPageController(PurgeSettings.dictInfoText[enumBatchInfoTexts.Info26],this));
        }

        /// <summary>
        /// Shows the window modally inside AutoCAD.
        /// </summary>
        public void Show()
        {
            Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(_mainview);
        }

        /// <summary>
        /// Needs the file-list constructor: with a null dwgxrefFiles, ToArray throws.
        /// </summary>
        public void ShowXrefsToPurge()
        {
            //add the files to list
            purgecntrl.addFilestoList(dwgxrefFiles.ToArray());

            //Disable Some controls:
            purgetab.getToolBarPanel().Enabled = false; //Top toolbar
            purgetab.getFilesListView().AllowDrop = false;  //Gridview Control
            // An empty menu replaces the list's context menu, so its entries are no longer
            // offered.
            purgetab.getFilesListView().ContextMenuStrip = new ContextMenuStrip();  //Gridview Control
            
            //Add text to status and progress bar
            purgetab.getProgressBar().Text = string.Format("{0} {1}",dwgxrefFiles.Count,PurgeSettings.dictInfoText[enumBatchInfoTexts.Info27]);
            // Both status texts show dwgxrefFiles.Count, such as 4 when four xref drawings were
            // passed in.
            purgetab.getStatusLabelDwgInfo().Text = string.Format("{0} {1}: {2}", PurgeSettings.dictInfoText[enumBatchInfoTexts.Info29],PurgeSettings.dictInfoText[enumBatchInfoTexts.Info28],dwgxrefFiles.Count);

            //show the form.
            Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(this._mainview);
        }

        /// <summary>
        /// Only drops the references to the window and the purge controller; nothing is disposed
        /// here.
        /// </summary>
        public void Dispose()
        {
            this._mainview = null;
            this.purgecntrl = null;
        }
    }
}

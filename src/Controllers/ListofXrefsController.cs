/*
 * Builds the tab that shows drawing xrefs in a tree. The controller labels the Add button and the
 * note from the dialog texts. It then ties the Add button's enabled state to whether the model
 * holds any xref lists, and starts with an empty tree and an empty list.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using BelneNor.Models;
using BelneNor.Other;
using BelneNor.Views;
using System.ComponentModel;

namespace BelneNor.Controllers
{
    public class ListofXrefsController:ITab
    {

        tabListofXrefs view;
        ListofXrefsModel model;
        private string name;
        private MainController _main;

        public ListofXrefsController(string name, MainController main)
        {
            this.name = name;
            this._main = main;
            this.view = new tabListofXrefs();
            this.model = new ListofXrefsModel();
            // Subscribed before resetTree runs, so a change notification raised by the first
            // XrefLists assignment also reaches the handler.
            model.PropertyChanged +=new PropertyChangedEventHandler(Model_PropertyChanged);
            Others.UpdateControlText(view.getBtnAddXref(), enumBatchDialogTags.btnAddXrefs, view.getToolTip());
            Others.UpdateControlText(view.getlblNote(), enumBatchDialogTags.lblAddXrefs, view.getToolTip());
            resetTree();
        }

        void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "XrefLists":
                    // The button is enabled only while at least one drawing has an xref list.
                    view.getBtnAddXref().Enabled = model.XrefLists.Count != 0;
                    break;
                default:
                    //do nothing
                    break;
            }
        }

        /// <summary>
        /// Clears the tree and the model together so that they stay consistent; the new empty
        /// dictionary leaves the Add button disabled once the model reports the change.
        /// </summary>
        public void resetTree()
        {
            view.getXrefTree().Nodes.Clear();
            model.XrefLists = new Dictionary<string, List<string>>();
        }

        #region ITab Members

        public string Name
        {
            get { return name; }
        }

        public enumTabNames MyTag
        {
            get { return enumTabNames.tabXrefs; }
        }

        public UserControl getMyUserControl()
        {
            return view;
        }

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

        /// <summary>
        /// Returns the concrete model type, so callers skip the IModel conversion done by getModel.
        /// </summary>
        public ListofXrefsModel getMyModel()
        {
            return model;
        }

        #endregion
    }
}

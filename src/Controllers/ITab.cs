using System.Windows.Forms;
using BelneNor.Models;

namespace BelneNor.Controllers
{
    /// <summary>
    /// Contract for each tab of the main dialog. MainController finds tabs by MyTag and hosts the
    /// user control in a TabPage.
    /// </summary>
    public interface ITab
    {
        /// <summary>
        /// Name of tab
        /// </summary>
        string Name { get; }
        /// <summary>
        /// Unique Tag that is used for identification of the ctrl
        /// </summary>
        enumTabNames MyTag { get; }
        /// <summary>
        /// The Windows UserControl that provides the user interface
        /// </summary>
        /// <returns></returns>
        UserControl getMyUserControl();
        /// <summary>
        /// To get the View
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        T getMyView<T>();
        /// <summary>
        /// To get the Model locally held from the control.
        /// </summary>
        /// <returns></returns>
        IModel getModel();
        /// <summary>
        /// To get the Main Controller that holds the list of Tabs
        /// </summary>
        /// <returns></returns>
        MainController getMainController();
    }
}

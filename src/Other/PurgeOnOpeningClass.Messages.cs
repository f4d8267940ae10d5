using System.Drawing;
using Autodesk.AutoCAD.Windows;
using Autodesk.Internal.InfoCenter;
using Autodesk.Windows;
using AcadApp = Autodesk.AutoCAD.ApplicationServices.Application;

namespace BelneNor.Other
{
    public partial class PurgeOnOpeningClass
    {
        /// <summary>
        /// Shows the DGN message where the user chose: the command line, a status bar tray item
        /// (clicking it tells the user to run DWG-PURGE), or a balloon of the info center.
        /// </summary>
        private void ShowDGNFoundMessage(string message)
        {
            switch (UserChoice)
            {
                case enumDGNFoundMessage.DGNFoundCommandLine:
                    Active.WriteMessage("\n" + message + "\n");
                    break;

                case enumDGNFoundMessage.DGNFoundStatusBar:
                    TrayItem item = new TrayItem();
                    item.ToolTipText = message;
                    item.Icon = SystemIcons.Warning;
                    item.Visible = true;
                    item.MouseDown += Itm_MouseDown;
                    AcadApp.StatusBar.TrayItems.Add(item);
                    TrayItemBubbleWindow bubble = new TrayItemBubbleWindow();
                    bubble.Title = PurgeSettings.strAppName;
                    bubble.Text = message;
                    item.ShowBubbleWindow(bubble);
                    AcadApp.StatusBar.Update();
                    break;

                default:
                    ResultItem result = new ResultItem();
                    result.Category = PurgeSettings.strAppName;
                    result.Title = message;
                    result.IsNew = true;
                    ComponentManager.InfoCenterPaletteManager.ShowBalloon(result);
                    break;
            }
        }
    }
}

using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using BelneNor.Models;

namespace BelneNor.Other
{
    /// <summary>
    /// Small helpers shared by the views and models.
    /// </summary>
    public static class Others
    {
        /// <summary>
        /// Sets the control's text, and its tooltip when a ToolTip is given, from the language file.
        /// </summary>
        public static void UpdateControlText(Control control, enumBatchDialogTags tag, ToolTip tip)
        {
            DialogTag info = XMLFunctions.getDialogInfo(tag);
            control.Text = info.Text;
            if (tip != null)
                tip.SetToolTip(control, info.ToolTip);
        }

        /// <summary>
        /// HTML colour text, such as "#EFFBF2" or "Red", to a Color.
        /// </summary>
        public static Color CreateColorfromText(string text)
        {
            return ColorTranslator.FromHtml(text);
        }

        /// <summary>
        /// A timestamp for backup file names, such as 20261213154502123.
        /// </summary>
        public static string GetTimestamp(DateTime value)
        {
            return value.ToString("yyyyMMddHHmmssfff");
        }

        /// <summary>
        /// The unit's display name: its enum name with a space before each inner capital.
        /// </summary>
        public static string convertToString(UnitsValue unit)
        {
            return Regex.Replace(unit.ToString(), "(\\B[A-Z])", " $1");
        }
    }
}

using System.Windows.Forms;

namespace BelneNor.Other
{
    /// <summary>
    /// Watches the messages of the application and notes when ESC is pressed, so a purge with
    /// progress on the status line can stop.
    /// </summary>
    public class MyMessageFilter : IMessageFilter
    {
        private const int WM_KEYDOWN = 0x0100;

        public bool bCanceled = false;

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == WM_KEYDOWN && (Keys)(int)m.WParam == Keys.Escape)
            {
                bCanceled = true;
            }
            // The message always goes on to its window.
            return false;
        }
    }
}

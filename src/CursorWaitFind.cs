/*
 * Shows a busy cursor for the span of a using block: the constructor sets it and Dispose restores
 * the default; searchResultFind only carries three strings.
 */
using System;
using System.Windows.Forms;

namespace wInPTV
{
    public class CursorWaitFind : IDisposable
    {
        public CursorWaitFind(bool appStarting = false, bool applicationCursor = false)
        {
            Cursor.Current = appStarting ? Cursors.AppStarting : Cursors.WaitCursor;

            if (applicationCursor)
            {
                Application.UseWaitCursor = true;
            }
        }

        public void Dispose()
        {
            Cursor.Current = Cursors.Default;
            // Cleared whether or not the constructor set it.
            Application.UseWaitCursor = false;
        }
    }

    public class searchResultFind
    {
        public string provider { get; set; }
        public string group { get; set; }
        public string channel { get; set; }
    }
}

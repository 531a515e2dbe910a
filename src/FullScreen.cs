/*
 * Switches a form to borderless maximized full screen and back, keeping the prior state and border
 * style in static fields, so Enter must precede Leave.
 */
using System.Windows.Forms;

namespace wInPTV
{
    public static class FullScreen
    {
        private static FormWindowState state;
        private static FormBorderStyle style;
        public static void EnterFullScreenMode(Form targetForm)
        {
            state = targetForm.WindowState;
            style = targetForm.FormBorderStyle;
            targetForm.WindowState = FormWindowState.Normal;
            targetForm.FormBorderStyle = FormBorderStyle.None;
            targetForm.WindowState = FormWindowState.Maximized;
        }
        public static void LeaveFullScreenMode(Form targetForm)
        {
            targetForm.FormBorderStyle = style;
            targetForm.WindowState = state;
        }
    }
}

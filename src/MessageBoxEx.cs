/*
 * Builds a WinForms dialog by hand that mimics MessageBox.Show and closes itself when a timer
 * fires. Show lays out an optional system icon, the wrapped text and one button per DialogResult
 * from GetResults, and picks the accept and cancel buttons. It then runs the box modally while a
 * WinForms Timer on the same thread closes it. The timedOut flag, set only in the tick handler,
 * decides whether the caller sees the pressed button or DialogResult.None.
 */
using System.Drawing;

namespace System.Windows.Forms
{
    /// <summary>
    /// A message box that closes by itself after timeoutMs. A box that timed out returns
    /// DialogResult.None, which is none of its buttons' results.
    /// </summary>
    public static class MessageBoxEx
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, uint timeoutMs)
        {
            // This shorter overload defaults to the first button and no options.
            return Show(text, caption, buttons, icon, MessageBoxDefaultButton.Button1, 0, timeoutMs);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options, uint timeoutMs)
        {
            using (Form box = new Form())
            using (Timer timer = new Timer())
            {
                bool timedOut = false;
                box.Text = caption;
                box.FormBorderStyle = FormBorderStyle.FixedDialog;
                box.StartPosition = FormStartPosition.CenterScreen;
                box.MinimizeBox = false;
                box.MaximizeBox = false;
                box.ShowInTaskbar = false;
                box.AutoSize = true;
                box.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                box.Padding = new Padding(12);
                // 0x40000 asks for the box to stay above other windows.
                box.TopMost = ((int)options & 0x40000) != 0;

                // The icon goes in cell (0,0), the text in (1,0) and the buttons in (1,1); with no
                // icon, column 0 stays empty.
                TableLayoutPanel layout = new TableLayoutPanel { AutoSize = true, ColumnCount = 2 };
                Icon systemIcon = GetIcon(icon);
                if (systemIcon != null)
                {
                    layout.Controls.Add(new PictureBox { Image = systemIcon.ToBitmap(), Size = new Size(32, 32) }, 0, 0);
                }
                // A MaximumSize width of 480 with height 0 makes long text wrap at 480 pixels and
                // grow downward.
                layout.Controls.Add(new Label { Text = text, AutoSize = true, MaximumSize = new Size(480, 0), Margin = new Padding(8, 8, 8, 16) }, 1, 0);

                FlowLayoutPanel buttonPanel = new FlowLayoutPanel { AutoSize = true, Anchor = AnchorStyles.Right };
                DialogResult[] results = GetResults(buttons);
                foreach (DialogResult result in results)
                {
                    // Button captions are the enum names, such as OK or Yes.
                    Button button = new Button { Text = result.ToString(), DialogResult = result };
                    buttonPanel.Controls.Add(button);
                    // Later matches overwrite earlier ones, so YesNoCancel maps Escape to Cancel,
                    // while YesNo maps it to No.
                    if (result == DialogResult.Cancel || result == DialogResult.No)
                    {
                        box.CancelButton = button;
                    }
                }
                // MessageBoxDefaultButton values step by 256 (Button1 0, Button2 256, Button3
                // 512), so dividing gives the index; Button3 with YesNo gives 2, which is clamped
                // to 1, the No button.
                int defaultIndex = Math.Min((int)defaultButton / 256, results.Length - 1);
                box.AcceptButton = (Button)buttonPanel.Controls[defaultIndex];
                box.Shown += delegate { buttonPanel.Controls[defaultIndex].Focus(); };
                layout.Controls.Add(buttonPanel, 1, 1);
                box.Controls.Add(layout);

                // Timer.Interval rejects 0, so 0 ms becomes 1, and values over int.MaxValue are
                // capped; 3000 stays 3000.
                timer.Interval = (int)Math.Max(1, Math.Min(timeoutMs, int.MaxValue));
                // The timer keeps running until the box is gone: a box with another modal box
                // open above it may not close at the first tick.
                timer.Tick += delegate
                {
                    timedOut = true;
                    box.Close();
                };
                timer.Start();
                DialogResult pressed = box.ShowDialog();
                // ShowDialog reports a close without a button as Cancel, so the flag is what tells
                // a timeout apart from pressing Cancel.
                return timedOut ? DialogResult.None : pressed;
            }
        }

        private static DialogResult[] GetResults(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel:
                    return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore:
                    return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel:
                    return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo:
                    return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel:
                    return new[] { DialogResult.Retry, DialogResult.Cancel };
                default:
                    return new[] { DialogResult.OK };
            }
        }

        /// <summary>
        /// MessageBoxIcon.Error, Stop, Warning and Information share values with Hand, Exclamation
        /// and Asterisk, so they map here too; None and any other value give no picture.
        /// </summary>
        private static Icon GetIcon(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Hand:
                    return SystemIcons.Hand;
                case MessageBoxIcon.Question:
                    return SystemIcons.Question;
                case MessageBoxIcon.Exclamation:
                    return SystemIcons.Exclamation;
                case MessageBoxIcon.Asterisk:
                    return SystemIcons.Asterisk;
                default:
                    return null;
            }
        }
    }
}

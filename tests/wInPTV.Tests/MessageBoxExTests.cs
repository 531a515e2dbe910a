using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace wInPTV.Tests
{
    public class MessageBoxExTests
    {
        [Fact]
        public void TimedOutBoxClosesByItselfAndReturnsNoButtonsResult()
        {
            Stopwatch watch = Stopwatch.StartNew();
            DialogResult result = MessageBoxEx.Show("Closes by itself", "wInPTV Test", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2, (MessageBoxOptions)0x40000, 500);
            Assert.True(watch.ElapsedMilliseconds < 5000);
            Assert.NotEqual(DialogResult.OK, result);
            Assert.NotEqual(DialogResult.Cancel, result);
        }

        [Fact]
        public void PressedButtonsResultComesBack()
        {
            Timer press = new Timer { Interval = 300 };
            press.Tick += delegate
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "wInPTV Press");
                if (box != null)
                {
                    press.Stop();
                    ((Button)box.AcceptButton).PerformClick();
                }
            };
            press.Start();
            DialogResult result = MessageBoxEx.Show("Press Yes", "wInPTV Press", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, 10000);
            press.Dispose();
            Assert.Equal(DialogResult.Yes, result);
        }
    }
}

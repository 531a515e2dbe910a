/*
 * Checks MessageBoxEx.Show with a timeout. A box left alone closes itself and returns neither
 * button's result, and a box answered Yes returns Yes.
 */
using System.Diagnostics;
using System.Windows.Forms;
using Xunit;
using static wInPTV.Tests.StartTests;

namespace wInPTV.Tests
{
    public class MessageBoxExTests
    {
        [Fact]
        public void TimedOutBoxClosesByItselfAndReturnsNoButtonsResult()
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Nothing answers this box, so it must close on its 500 ms timeout, well within the 5
            // s bound.
            DialogResult result = MessageBoxEx.Show("Closes by itself", "wInPTV Test", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2, (MessageBoxOptions)0x40000, 500);
            Assert.True(watch.ElapsedMilliseconds < 5000);
            Assert.NotEqual(DialogResult.OK, result);
            Assert.NotEqual(DialogResult.Cancel, result);
        }

        [Fact]
        public void PressedButtonsResultComesBack()
        {
            using (Answer("wInPTV Press"))
            {
                Assert.Equal(DialogResult.Yes, MessageBoxEx.Show("Press Yes", "wInPTV Press", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.DefaultDesktopOnly, 10000));
            }
        }
    }
}

/*
 * Runs the subscription check twice against a local HttpListener that reports an active account
 * expiring in two days. A Windows Forms timer finds the warning window by its title, reads its
 * text and closes it so the check can go on. The test expects the provider name and an expiry
 * phrase in that text, today's date saved as the last check, and a single request, so the second
 * run must not contact the server.
 */
using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;
using static wInPTV.Tests.StartTests;

namespace wInPTV.Tests
{
    public class AccountTests
    {
        [Fact]
        public void AccountExpiringInTwoDaysWarnsAndIsCheckedOnceADay()
        {
            int port = FreePort();
            NewDataFolder("checkSubs", "True", "name1", "XC", "active1", "True", "xcm3u1", "True", "vodUrl1", "http://127.0.0.1:" + port, "user1", "u", "pass1", "p");
            HttpListener server = new HttpListener();
            server.Prefixes.Add("http://127.0.0.1:" + port + "/");
            server.Start();
            int requests = 0;
            // Sent as Unix seconds inside a JSON string; two days from now is the near expiry that
            // the test expects a warning for.
            long expires = DateTimeOffset.UtcNow.AddDays(2).ToUnixTimeSeconds();
            Task.Run(() =>
            {
                while (true)
                {
                    HttpListenerContext context = server.GetContext();
                    // Counted with Interlocked because this loop runs on a pool thread while the
                    // test thread reads the total at the end.
                    Interlocked.Increment(ref requests);
                    byte[] body = Encoding.UTF8.GetBytes("{\"user_info\":{\"status\":\"Active\",\"exp_date\":\"" + expires + "\"}}");
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            });

            // The warning box runs its own message loop, where this timer reads and closes it.
            string warning = null;
            // Declared as null first so the lambda can call itself; it joins a control's text with
            // the text of all its descendants.
            Func<Control, string> texts = null;
            texts = c => c.Text + " " + string.Join(" ", c.Controls.Cast<Control>().Select(texts));
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "wInPTV Subscription");
                    if (box != null)
                    {
                        warning = texts(box);
                        box.Close();
                    }
                };
                timer.Start();
                try
                {
                    new CheckAccounts().CheckAllAccounts();
                    new CheckAccounts().CheckAllAccounts();
                }
                finally
                {
                    // Stopping in finally also makes the pending GetContext throw, which ends the
                    // serving loop.
                    server.Stop();
                }
            }

            Assert.Contains("Provider XC", warning);
            Assert.Contains("expires on", warning);
            Assert.Equal(DateTime.Today, new Settings().subLastChecked1.Date);
            Assert.Equal(1, requests);
        }
    }
}

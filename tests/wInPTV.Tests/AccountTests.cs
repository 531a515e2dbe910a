using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace wInPTV.Tests
{
    [Collection("XDG_DATA_HOME")]
    public class AccountTests
    {
        [Fact]
        public void AccountExpiringInTwoDaysWarnsAndIsCheckedOnceADay()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dir);

            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            HttpListener server = new HttpListener();
            server.Prefixes.Add("http://127.0.0.1:" + port + "/");
            server.Start();
            int requests = 0;
            long expires = DateTimeOffset.UtcNow.AddDays(2).ToUnixTimeSeconds();
            Task.Run(() =>
            {
                while (true)
                {
                    HttpListenerContext context = server.GetContext();
                    Interlocked.Increment(ref requests);
                    byte[] body = Encoding.UTF8.GetBytes("{\"user_info\":{\"status\":\"Active\",\"exp_date\":\"" + expires + "\"}}");
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            });

            Settings settings = new Settings();
            settings.checkSubs = true;
            settings.name1 = "XC";
            settings.active1 = true;
            settings.xcm3u1 = true;
            settings.vodUrl1 = "http://127.0.0.1:" + port;
            settings.user1 = "u";
            settings.pass1 = "p";
            settings.SaveSettings();

            // The warning box runs its own message loop, where this timer reads and closes it.
            string warning = null;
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

/*
 * Drives the EPG and Search EPG dialogs against the main window from ShowMain and checks their PDF
 * exports by reading the files back with PdfPig. Guides are written as XMLTV files in a fresh data
 * folder. Dialog controls are fetched by field name through Field, and private event handlers are
 * invoked through reflection. Message boxes are handled either inside an Answer scope naming their
 * caption or, for group exports, by ExportGroup's timer, which also collects their text.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using UglyToad.PdfPig;
using Xunit;
using static wInPTV.Tests.StartTests;

namespace wInPTV.Tests
{
    /// <summary>
    /// The EPG and Search EPG dialogs and their PDF exports, on a guide of 120 half-hour
    /// programmes for Channel One starting now.
    /// </summary>
    public class GuideDialogTests
    {
        /// <summary>
        /// Writes 120 programmes of 30 minutes each, 60 hours in all, for channel id one.id,
        /// starting one minute before now so Programme 0 is on air. Each programme has the
        /// description "Part i" and the category News. Returns the shown main window and, through
        /// dataFolder, the folder where the PDFs are written.
        /// </summary>
        private static wInPTV ShowMainWithGuide(out string dataFolder)
        {
            string folder = NewDataFolder();
            DateTime start = DateTime.UtcNow.AddMinutes(-1);
            StringBuilder guide = new StringBuilder("<tv><channel id=\"one.id\"><display-name>Channel One</display-name></channel>");
            for (int i = 0; i < 120; i++)
            {
                guide.Append("<programme start=\"" + start.AddMinutes(30 * i).ToString("yyyyMMddHHmmss") + " +0000\" stop=\"" + start.AddMinutes(30 * i + 30).ToString("yyyyMMddHHmmss")
                    + " +0000\" channel=\"one.id\"><title>Programme " + i + "</title><desc>Part " + i + "</desc><category>News</category></programme>");
            }
            File.WriteAllText(Path.Combine(folder, "guide.xml"), guide.Append("</tv>").ToString());
            dataFolder = NewDataFolder("name1", "Test", "connection1", ChannelSelectTests.WriteM3u(folder), "epg1", Path.Combine(folder, "guide.xml"), "active1", "True", "autoRefresh", "True");
            return ShowMain();
        }

        /// <summary>
        /// Removes all whitespace from each page's text and joins the pages with "|". Splitting on
        /// "|" then puts page p at index p - 1, and "Listing for Channel One" is matched as
        /// ListingforChannelOne.
        /// </summary>
        private static string PdfText(string file, out int pages)
        {
            using (PdfDocument pdf = PdfDocument.Open(file))
            {
                pages = pdf.NumberOfPages;
                return string.Join("|", pdf.GetPages().Select(p => Regex.Replace(p.Text, @"\s", string.Empty)));
            }
        }

        [Fact]
        public void EpgListsAChannelsProgrammesAndItsPdfSpansPagesWithFooters()
        {
            using (wInPTV main = ShowMainWithGuide(out string folder))
            using (EpgDialog epg = new EpgDialog(main))
            {
                epg.Show();
                TreeView channels = Field<TreeView>(epg, "tvChannels");
                // This is the first channel of the first group under the second top node.
                // Selecting it fills lvGuideData at once, and the test expects all 120 programmes
                // of Channel One there.
                channels.SelectedNode = channels.Nodes[1].Nodes[0].Nodes[0];
                ListView guide = Field<ListView>(epg, "lvGuideData");
                Assert.Equal(120, guide.Items.Count);
                // Every programme carries the category News, and row 1 is expected in the colour
                // that the newsColor setting names.
                Assert.Equal(Color(main.settings.newsColor), guide.Items[1].BackColor);
                Assert.Contains("Part 0", Field<RichTextBox>(epg, "rtxtDescription").Text);

                using (Answer("wInPTV"))
                {
                    Field<Button>(epg, "btnPdf").PerformClick();
                }
                // The listing is written to the data folder as wInPTVEpgListing plus the channel
                // name, and its 120 rows are expected to span more than one page.
                string text = PdfText(Path.Combine(folder, "wInPTVEpgListing Channel One.pdf"), out int pages);
                Assert.True(pages > 1);
                // The first page starts with the heading, followed by the first four column
                // headers of the list view with their spaces removed.
                Assert.StartsWith("ListingforChannelOne" + string.Concat(guide.Columns.Cast<ColumnHeader>().Take(4).Select(c => c.Text.Replace(" ", string.Empty))), text);
                Assert.Equal(120, Regex.Matches(text, "Programme[0-9]+").Count);
                // Each page p must carry the footer "wInPTV EPG Page p" within its own text.
                Assert.All(Enumerable.Range(1, pages), p => Assert.Contains("wInPTVEPGPage" + p, text.Split('|')[p - 1]));

                // Selecting the group node instead exports the whole group through the group
                // button.
                channels.SelectedNode = channels.Nodes[1].Nodes[0];
                ExportGroup(epg);
                Assert.Contains("ListingforGroupNews", PdfText(Path.Combine(folder, "wInPTVEpgListing News.pdf"), out pages));
            }
        }

        /// <summary>
        /// Exports the selected group to PDF, pressing OK on each box shown meanwhile, and returns
        /// what the boxes said.
        /// </summary>
        private static string ExportGroup(EpgDialog epg)
        {
            Button group = Field<Button>(epg, "btnPdfGroup");
            StringBuilder told = new StringBuilder();
            // The timer ticks on the UI thread every 200 ms. It therefore runs whenever messages
            // are pumped, either inside a box's own modal loop or in the DoEvents loop below.
            using (System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                answer.Tick += delegate
                {
                    // ToList takes a copy first, because clicking the accept button closes the box
                    // and changes Application.OpenForms. Each box is expected to hold exactly one
                    // label inside its first control.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Text == "wInPTV").ToList())
                    {
                        told.AppendLine(box.Controls[0].Controls.OfType<Label>().Single().Text);
                        ((Button)box.AcceptButton).PerformClick();
                    }
                };
                answer.Start();
                group.PerformClick();
                // The group button is off while the export runs. Waiting for it to come back keeps
                // the timer running until every box has been answered.
                while (!group.Enabled)
                {
                    Application.DoEvents();
                }
            }
            return told.ToString();
        }

        /// <summary>
        /// Stand-in Weather, in the News group, has no guide name at this provider.
        /// </summary>
        [Fact]
        public void GroupPdfLeavesOutAChannelWithoutAGuideNameAndReportsAFailedExport()
        {
            // StartServer takes a change to the server's data. Clearing epg_channel_id on the
            // fourth live stream leaves that channel without a guide name.
            using (StandInServer.StandInServer server = StartServer(data => data["provider"]["live_streams"][3]["epg_channel_id"] = null))
            {
                // The slot points at the server's get.php, with the xcm3u1 and xcepg1 flags,
                // stream and VOD URLs, and demo credentials.
                string folder = NewDataFolder("name1", "StandIn", "connection1", server.BaseUrl + "/get.php", "active1", "True", "xcm3u1", "True", "xcepg1", "True",
                    "vodUrl1", server.BaseUrl, "streamUrl1", server.BaseUrl + "/live/", "user1", "demo", "pass1", "demo", "autoRefresh", "True");
                using (wInPTV main = ShowMain())
                using (EpgDialog epg = new EpgDialog(main))
                {
                    epg.Show();
                    TreeView channels = Field<TreeView>(epg, "tvChannels");
                    channels.SelectedNode = channels.Nodes[1].Nodes.Cast<TreeNode>().First(n => n.Text == "News");
                    string pdf = Path.Combine(folder, "wInPTVEpgListing News.pdf");
                    // The first export must show no problem message, even though one channel has
                    // no guide name.
                    Assert.DoesNotContain("Problem", ExportGroup(epg));
                    Assert.Contains("Stand-inNews", PdfText(pdf, out int pages));

                    File.Delete(pdf);
                    // A directory now sits at the PDF's path, so writing the file fails and the
                    // export must report it.
                    Directory.CreateDirectory(pdf);
                    Assert.Contains("Problem trying to create the PDF File", ExportGroup(epg));
                }
            }
        }

        /// <summary>
        /// A channel named with a slash, whose programme carries two ratings; one rating filter
        /// matches the last rating, which has no level after it.
        /// </summary>
        [Fact]
        public void RatingFiltersRecordingOffsetsAndThePdfOfAChannelNamedWithASlash()
        {
            string folder = NewDataFolder();
            DateTime start = DateTime.UtcNow.AddHours(2);
            File.WriteAllText(Path.Combine(folder, "list.m3u"), "#EXTM3U\n#EXTINF:-1 tvg-id=\"late.id\" tvg-name=\"Late/Night\" tvg-logo=\"\" group-title=\"Shows\",Late/Night\nhttp://127.0.0.1:1/late.ts\n");
            File.WriteAllText(Path.Combine(folder, "guide.xml"), "<tv><channel id=\"late.id\"><display-name>Late/Night</display-name></channel><programme start=\"" + start.ToString("yyyyMMddHHmmss") + " +0000\" stop=\"" + start.AddHours(1).ToString("yyyyMMddHHmmss")
                + " +0000\" channel=\"late.id\"><title>Late Show</title><rating system=\"MPAA\"><value>PG-13</value></rating><rating system=\"VCHIP\"><value>TV-14</value></rating></programme></tv>");
            // The TV and VCHIP filters are matched against the ratings. startOffset 5 and
            // stopOffset 10 are minutes, as the record assertion below shows.
            string data = NewDataFolder("name1", "Test", "connection1", Path.Combine(folder, "list.m3u"), "epg1", Path.Combine(folder, "guide.xml"), "active1", "True", "autoRefresh", "True",
                "useRatingsFilters", "True", "ratingsFilters0", "TV", "ratingsFilters1", "VCHIP", "startOffset", "5", "stopOffset", "10");
            using (wInPTV main = ShowMain())
            {
                using (EpgDialog epg = new EpgDialog(main))
                {
                    epg.Show();
                    TreeView channels = Field<TreeView>(epg, "tvChannels");
                    channels.SelectedNode = channels.Nodes[1].Nodes[0].Nodes[0];
                    Assert.Contains("VCHIP: TV-14", Field<RichTextBox>(epg, "rtxTitle").Text);

                    // The recording runs from startOffset before the listed start to stopOffset
                    // after the listed end, and the listing stays as it was.
                    TVProgramme listed = (TVProgramme)Field<ListView>(epg, "lvGuideData").SelectedItems[0].Tag;
                    DateTime from = listed.StartTime, to = listed.StopTime;
                    using (Answer("wInPTV Record"))
                    {
                        // The private menu handler is invoked with a null sender and null
                        // arguments, inside an Answer scope for the wInPTV Record box.
                        typeof(EpgDialog).GetMethod("remindAndRecordToolStripMenuItem_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(epg, new object[] { null, null });
                    }
                    // The static lists are copied and cleared before any assertion, so a failure
                    // here leaves no reminder behind for other tests.
                    ReminderData[] records = Reminders.recordReminderList.ToArray();
                    Reminders.recordReminderList.Clear();
                    Reminders.stopRecordReminderList.Clear();
                    ReminderData record = Assert.Single(records);
                    // For example, a programme listed from 20:00 to 21:00 gives a record reminder
                    // from 19:55 to 21:10, while the listing still reads 20:00 to 21:00.
                    Assert.Equal(new[] { from.AddMinutes(-5), to.AddMinutes(10), from, to }, new[] { record.StartTime, record.StopTime, listed.StartTime, listed.StopTime });

                    using (Answer("wInPTV"))
                    {
                        Field<Button>(epg, "btnPdf").PerformClick();
                    }
                    // The file name drops the slash and reads LateNight, while the heading keeps
                    // Late/Night.
                    Assert.StartsWith("ListingforLate/Night", PdfText(Path.Combine(data, "wInPTVEpgListing LateNight.pdf"), out int pages));
                }

                using (SearchDialog search = new SearchDialog(main))
                {
                    search.Show();
                    Field<TextBox>(search, "txtSearch").Text = "late show";
                    Field<Button>(search, "btnSearch").PerformClick();
                    // Selecting the first search result is expected to show the same rating line
                    // that the EPG dialog showed for the listing.
                    Field<ListView>(search, "lvResults").Items[0].Selected = true;
                    Assert.Contains("VCHIP: TV-14", Field<RichTextBox>(search, "rtxTitle").Text);
                }
            }
        }

        /// <summary>
        /// Looks up a known colour by name, so both setting strings such as newsColor and the logo
        /// server's request paths become Color values.
        /// </summary>
        private static System.Drawing.Color Color(string name)
        {
            return System.Drawing.Color.FromName(name);
        }

        [Fact]
        public void SearchFindsATitlePlaysItAndWritesItsPdf()
        {
            using (wInPTV main = ShowMainWithGuide(out string folder))
            using (SearchDialog search = new SearchDialog(main))
            {
                search.Show();
                // "programme 1" also matches Programme 10 to 19 and 100 to 119. Column 6 of the
                // first row is expected to hold Programme 1 itself.
                Field<TextBox>(search, "txtSearch").Text = "programme 1";
                Field<Button>(search, "btnSearch").PerformClick();
                ListView results = Field<ListView>(search, "lvResults");
                Assert.Equal("Programme 1", results.Items[0].SubItems[6].Text);
                // The double-click handler is invoked with null arguments, and the main player is
                // expected to take Channel One's link.
                typeof(SearchDialog).GetMethod("lvResults_MouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(search, new object[] { null, null });
                Assert.Equal("http://127.0.0.1:1/one.ts", main.mediaPlayer.Media.Mrl);

                using (Answer("wInPTV"))
                {
                    Field<Button>(search, "btnPDF").PerformClick();
                }
                // The search export goes to wInPTVSearchResults.pdf in the data folder, and its
                // page footers start at page 1.
                string text = PdfText(Path.Combine(folder, "wInPTVSearchResults.pdf"), out int pages);
                Assert.StartsWith("wInPTVSearchResults", text);
                Assert.Contains("wInPTVSearchPage1", text);

                // A search with no match raises a wInPTV Search box and must clear the rows left
                // from the earlier search.
                Field<TextBox>(search, "txtSearch").Text = "no such title";
                using (Answer("wInPTV Search"))
                {
                    Field<Button>(search, "btnSearch").PerformClick();
                }
                Assert.Empty(results.Items);
            }
        }
    

        /// <summary>
        /// Playlist logos from a host that answers after a second: the channel changes while a
        /// logo loads, and the last chosen channel's logo, or none, is shown.
        /// </summary>
        [Fact]
        public void EpgShowsTheLastChosenChannelsLogoWhileLogosLoadSlowly()
        {
            // The logo host is an HttpListener on a free local port. Red and Blue get logo URLs
            // under it, while NoLogo has an empty tvg-logo.
            string folder = NewDataFolder(), host = "http://127.0.0.1:" + FreePort() + "/";
            StringBuilder m3u = new StringBuilder("#EXTM3U\n"), guide = new StringBuilder("<tv>");
            foreach (string colour in new[] { "Red", "Blue", "NoLogo" })
            {
                m3u.Append("#EXTINF:-1 tvg-id=\"" + colour + "\" tvg-name=\"" + colour + "\" tvg-logo=\"" + (colour == "NoLogo" ? string.Empty : host + colour) + "\" group-title=\"Logos\"," + colour + "\nhttp://127.0.0.1:1/" + colour + "\n");
                guide.Append("<channel id=\"" + colour + "\"><display-name>" + colour + "</display-name></channel><programme start=\"" + DateTime.UtcNow.AddMinutes(-1).ToString("yyyyMMddHHmmss") + " +0000\" stop=\"" + DateTime.UtcNow.AddHours(1).ToString("yyyyMMddHHmmss")
                    + " +0000\" channel=\"" + colour + "\"><title>" + colour + " Show</title></programme>");
            }
            File.WriteAllText(Path.Combine(folder, "list.m3u"), m3u.ToString());
            File.WriteAllText(Path.Combine(folder, "guide.xml"), guide.Append("</tv>").ToString());
            // With useM3uLogos set, logos come from the playlist's tvg-logo URLs, which the
            // listener below serves.
            NewDataFolder("name1", "Test", "connection1", Path.Combine(folder, "list.m3u"), "epg1", Path.Combine(folder, "guide.xml"), "active1", "True", "autoRefresh", "True", "useM3uLogos", "True");
            using (HttpListener logos = new HttpListener())
            using (wInPTV main = ShowMain())
            using (EpgDialog epg = new EpgDialog(main))
            {
                logos.Prefixes.Add(host);
                logos.Start();
                // Each request is answered on its own task after a one-second delay, so loads for
                // two channels overlap. The answer is a 4 by 4 PNG filled with the colour named by
                // the request path, for example /Blue.
                Task.Run(() =>
                {
                    while (logos.IsListening)
                    {
                        HttpListenerContext request = logos.GetContext();
                        Task.Run(() =>
                        {
                            Thread.Sleep(1000);
                            using (System.Drawing.Bitmap logo = new System.Drawing.Bitmap(4, 4))
                            using (MemoryStream png = new MemoryStream())
                            {
                                System.Drawing.Graphics.FromImage(logo).Clear(Color(request.Request.Url.AbsolutePath.Trim('/')));
                                logo.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                                request.Response.OutputStream.Write(png.ToArray(), 0, (int)png.Length);
                            }
                            request.Response.Close();
                        });
                    }
                });
                epg.Show();
                TreeView channels = Field<TreeView>(epg, "tvChannels");
                PictureBox picLogo = Field<PictureBox>(epg, "picLogo");
                TreeNodeCollection group = channels.Nodes[1].Nodes[0].Nodes;
                // Pumps messages for four seconds, longer than the one-second delay, so any
                // pending logo has arrived. It then reads a pixel of the shown image, or returns
                // null when no bitmap is shown.
                Func<System.Drawing.Color?> shown = () =>
                {
                    Stopwatch wait = Stopwatch.StartNew();
                    while (wait.ElapsedMilliseconds < 4000)
                    {
                        Application.DoEvents();
                    }
                    return (picLogo.Image as System.Drawing.Bitmap)?.GetPixel(1, 1);
                };

                // Red is chosen and at once replaced by Blue, so Red's logo arrives while Blue is
                // selected and must not be the one shown.
                channels.SelectedNode = group[0];
                channels.SelectedNode = group[1];
                Assert.Equal(Color("Blue").ToArgb(), shown()?.ToArgb());

                // Red's slow logo is again on its way when NoLogo is chosen, and the picture box
                // must end up empty.
                channels.SelectedNode = group[0];
                channels.SelectedNode = group[2];
                Assert.Null(shown());
            }
        }
    }
}

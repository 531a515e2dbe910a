using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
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
                channels.SelectedNode = channels.Nodes[1].Nodes[0].Nodes[0];
                ListView guide = Field<ListView>(epg, "lvGuideData");
                Assert.Equal(120, guide.Items.Count);
                Assert.Equal(Color(main.settings.newsColor), guide.Items[1].BackColor);
                Assert.Contains("Part 0", Field<RichTextBox>(epg, "rtxtDescription").Text);

                using (Answer("wInPTV"))
                {
                    Field<Button>(epg, "btnPdf").PerformClick();
                }
                string text = PdfText(Path.Combine(folder, "wInPTVEpgListing Channel One.pdf"), out int pages);
                Assert.True(pages > 1);
                Assert.StartsWith("ListingforChannelOne" + string.Concat(guide.Columns.Cast<ColumnHeader>().Take(4).Select(c => c.Text.Replace(" ", string.Empty))), text);
                Assert.Equal(120, Regex.Matches(text, "Programme[0-9]+").Count);
                Assert.All(Enumerable.Range(1, pages), p => Assert.Contains("wInPTVEPGPage" + p, text.Split('|')[p - 1]));

                channels.SelectedNode = channels.Nodes[1].Nodes[0];
                Button group = Field<Button>(epg, "btnPdfGroup");
                using (Answer("wInPTV"))
                {
                    group.PerformClick();
                    while (!group.Enabled)
                    {
                        Application.DoEvents();
                    }
                }
                Assert.Contains("ListingforGroupNews", PdfText(Path.Combine(folder, "wInPTVEpgListing News.pdf"), out pages));
            }
        }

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
                Field<TextBox>(search, "txtSearch").Text = "programme 1";
                Field<Button>(search, "btnSearch").PerformClick();
                ListView results = Field<ListView>(search, "lvResults");
                Assert.Equal("Programme 1", results.Items[0].SubItems[6].Text);
                typeof(SearchDialog).GetMethod("lvResults_MouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(search, new object[] { null, null });
                Assert.Equal("http://127.0.0.1:1/one.ts", main.mediaPlayer.Media.Mrl);

                using (Answer("wInPTV"))
                {
                    Field<Button>(search, "btnPDF").PerformClick();
                }
                string text = PdfText(Path.Combine(folder, "wInPTVSearchResults.pdf"), out int pages);
                Assert.StartsWith("wInPTVSearchResults", text);
                Assert.Contains("wInPTVSearchPage1", text);

                Field<TextBox>(search, "txtSearch").Text = "no such title";
                using (Answer("wInPTV Search"))
                {
                    Field<Button>(search, "btnSearch").PerformClick();
                }
                Assert.Empty(results.Items);
            }
        }
    }
}

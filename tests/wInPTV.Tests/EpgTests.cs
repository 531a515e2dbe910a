/*
 * Exercises EPG loading and search for slot 1. Each test writes an M3U of three channels and an
 * XMLTV guide built from Prog, loads them through ChannelList and then Epg, and reads back
 * searchResult records. Programme times are offsets in hours from a minute-rounded UTC now, so
 * every expected start is now in local time unless a test shifts it. The last test saves a time
 * offset and reloads the guide before searching again.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static wInPTV.Tests.StartTests;

namespace wInPTV.Tests
{
    public class EpgTests
    {
        // Whole minutes, so times survive the short time strings of the results.
        private static readonly DateTime now = new DateTime(DateTime.UtcNow.Ticks / TimeSpan.TicksPerMinute * TimeSpan.TicksPerMinute, DateTimeKind.Utc);

        /// <summary>
        /// Builds one XMLTV programme element whose start and stop are now plus the given hours,
        /// written in UTC with a +0000 zone; for example, fromHours -0.5 gives a start 30 minutes
        /// before now. Each programme carries the description "About &lt;title&gt;" and an MPAA
        /// rating of PG.
        /// </summary>
        private static string Prog(string channel, string title, double fromHours, double toHours)
        {
            return "<programme start=\"" + now.AddHours(fromHours).ToString("yyyyMMddHHmmss") + " +0000\" stop=\"" + now.AddHours(toHours).ToString("yyyyMMddHHmmss")
                + " +0000\" channel=\"" + channel + "\"><title>" + title + "</title><desc>About " + title + "</desc><rating system=\"MPAA\"><value>PG</value></rating></programme>";
        }

        /// <summary>
        /// Slot 1 from an M3U of three channels and an XMLTV file in a fresh data folder, loaded
        /// as the playlist dialog does.
        /// </summary>
        private static void LoadSlot1(params string[] programmes)
        {
            string dir = NewDataFolder();
            // The second channel's tvg-id is " CH2 ", with spaces and upper case, while the tests
            // tag its programmes ch2. The first test still expects its programme on Movie Max, so
            // the match ignores both.
            File.WriteAllText(Path.Combine(dir, "list.m3u"), "#EXTM3U\n"
                + "#EXTINF:-1 tvg-id=\"ch1\" tvg-name=\"Channel One\" tvg-logo=\"\" group-title=\"News\",Channel One\nfile:///one\n"
                + "#EXTINF:-1 tvg-id=\" CH2 \" tvg-name=\"Movie Max\" tvg-logo=\"\" group-title=\"Movies\",Movie Max\nfile:///two\n"
                + "#EXTINF:-1 tvg-id=\"ch3\" tvg-name=\"247 Sitcoms\" tvg-logo=\"\" group-title=\"Movies\",247 Sitcoms\nfile:///three\n");
            File.WriteAllText(Path.Combine(dir, "guide.xml"), "<?xml version=\"1.0\"?>\n<!DOCTYPE tv SYSTEM \"xmltv.dtd\">\n<tv>" + string.Concat(programmes) + "</tv>");
            NewDataFolder("name1", "Test", "connection1", Path.Combine(dir, "list.m3u"), "epg1", Path.Combine(dir, "guide.xml"), "active1", "True");
            Assert.True(ChannelList.loadChannelList1());
            Epg.LoadEPG1();
        }

        [Fact]
        public void SearchFindsTitleInLoadedSlotWithItsChannelAndLink()
        {
            LoadSlot1(Prog("ch1", "World Report", -0.5, 0.5), Prog("ch2", "The Big Movie", 0, 2));

            // The query differs in case from "The Big Movie", and World Report does not contain
            // it, so exactly one result comes back. The three flags are the noOld, today and no247
            // filters named in the next test.
            searchResult r = Assert.Single(Epg.SearchEPG("big MOVIE", true, false, false));
            Assert.Equal(new[] { "Test", "Movies", "Movie Max", "file:///two", "The Big Movie", "About The Big Movie" },
                         new[] { r.provider, r.group, r.channel, r.link, r.programName, r.description });
            Assert.Equal(now.ToLocalTime(), DateTime.Parse(r.date + " " + r.start));
            Assert.Contains("PG", r.ratings);
        }

        [Fact]
        public void SearchDropsEndedOtherDayAnd247Programmes()
        {
            LoadSlot1(Prog("ch1", "Show Ended", -2, -1), Prog("ch1", "Show Tomorrow", 24, 25),
                      Prog("ch1", "Show Now", 0, 1), Prog("ch3", "Show Sitcom", 0, 1));

            Func<bool, bool, bool, string[]> titles = (noOld, today, no247) => Epg.SearchEPG("show", noOld, today, no247).Select(s => s.programName).ToArray();
            // Case by case: noOld drops Show Ended, which stopped an hour ago; today drops Show
            // Tomorrow, which starts 24 hours on; no247 drops Show Sitcom, whose channel is named
            // 247 Sitcoms. Results keep the guide's order.
            Assert.Equal(new[] { "Show Tomorrow", "Show Now", "Show Sitcom" }, titles(true, false, false));
            Assert.DoesNotContain("Show Tomorrow", titles(false, true, false));
            Assert.Contains("Show Now", titles(false, true, false));
            Assert.Equal(new[] { "Show Ended", "Show Tomorrow", "Show Now" }, titles(false, false, true));
        }

        [Fact]
        public void GuideTimesWithAnOffsetInHoursAndMinutesShowInLocalTime()
        {
            Func<string, string, double, string> prog = (title, zone, hours) => "<programme start=\"" + now.AddHours(hours).ToString("yyyyMMddHHmmss") + " " + zone + "\" stop=\""
                + now.AddHours(hours + 1).ToString("yyyyMMddHHmmss") + " " + zone + "\" channel=\"ch1\"><title>" + title + "</title></programme>";
            // Each start is written in its own zone so that it names the same instant as now. Now
            // plus 5 h 30 at +0530 and now minus 3 h 45 at -0345 both equal now in UTC, so both
            // must show as local now.
            LoadSlot1(prog("Show East", "+0530", 5.5), prog("Show West", "-0345", -3.75));

            var starts = Epg.SearchEPG("show", false, false, false).ToDictionary(s => s.programName, s => DateTime.Parse(s.date + " " + s.start));
            Assert.Equal(now.ToLocalTime(), starts["Show East"]);
            Assert.Equal(now.ToLocalTime(), starts["Show West"]);
        }

        [Fact]
        public void SavedTimeOffsetMovesThatChannelsProgrammesOnNextLoad()
        {
            LoadSlot1(Prog("ch1", "Show One", 0, 1), Prog("ch2", "Show Two", 0, 1));

            using (TimeOffset dlg = new TimeOffset())
            {
                // The offset is saved for Channel One only, so Show Two on Movie Max serves as the
                // programme that must not move.
                dlg.GetOffset(ChannelList.channelList1[0]);
                ((NumericUpDown)dlg.Controls["numOffset"]).Value = -3;
                dlg.SaveOffsets();
            }
            // The saved offset is applied when the guide is loaded again, so Show One now starts 3
            // hours earlier and Show Two keeps its time.
            Epg.LoadEPG1();

            var starts = Epg.SearchEPG("show", false, false, false).ToDictionary(s => s.programName, s => DateTime.Parse(s.date + " " + s.start));
            Assert.Equal(now.ToLocalTime().AddHours(-3), starts["Show One"]);
            Assert.Equal(now.ToLocalTime(), starts["Show Two"]);
        }
    }
}

/*
 * Builds IPTV channel lists for up to five configured connections and finds a channel's stream
 * link in them. loadChannelList reads one slot's settings and takes one of two paths. For an M3U
 * playlist, it downloads or reads the file and parses each #EXTINF: entry. For an Xtream-style
 * account, it fetches the category list and then each category's streams over REST, and builds
 * links from them. The result is copied into that slot's static channel list, sorted by name when
 * the sort setting is on. GetLink then searches the five static lists in slot order, so a slot
 * must be loaded before its channels can be found.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Newtonsoft.Json;
using RestSharp;

namespace wInPTV
{
    /// <summary>
    /// Holds five numbered slots, each made of a channel list, an Xtream group list and a provider
    /// name; loadChannelList(N) fills slot N.
    /// </summary>
    public static class ChannelList
    {
        /// <summary>
        /// Query templates for the Xtream API. #user#, #pass# and #id# are replaced by plain string
        /// substitution, so user u and pass p give
        /// username=u&amp;password=p&amp;action=get_live_categories.
        /// </summary>
        private static string baseGroupsURL = "/player_api.php?username=#user#&password=#pass#&action=get_live_categories";
        private static string baseChannelsURL = "player_api.php?username=#user#&password=#pass#&action=get_live_streams&category_id=#id#";

        /// <summary>
        /// Slot 1 is this channel list, the group list passed to LoadGroupCodes (which skips its
        /// request when that list isn't null) and the provider name; slots 2 to 5 repeat the same
        /// three fields.
        /// </summary>
        public static List<m3uTreeElements> channelList1 = new List<m3uTreeElements>();
        public static List<XcGroup> xcGroupList1 = null;
        /// <summary>
        /// Set to the settings name when the slot loads, or to "Unused" when the slot's connection
        /// string is empty.
        /// </summary>
        public static string providerName1 = string.Empty;

        public static List<m3uTreeElements> channelList2 = new List<m3uTreeElements>();
        public static List<XcGroup> xcGroupList2 = null;
        public static string providerName2 = string.Empty;

        public static List<m3uTreeElements> channelList3 = new List<m3uTreeElements>();
        public static List<XcGroup> xcGroupList3 = null;
        public static string providerName3 = string.Empty;

        public static List<m3uTreeElements> channelList4 = new List<m3uTreeElements>();
        public static List<XcGroup> xcGroupList4 = null;
        public static string providerName4 = string.Empty;

        public static List<m3uTreeElements> channelList5 = new List<m3uTreeElements>();   
        public static List<XcGroup> xcGroupList5 = null;
        public static string providerName5 = string.Empty;

        /// <summary>
        /// Loads slot connection (1 to 5) and returns true on success. Every false return leaves
        /// that slot's channel list as it was, although its providerName may already have changed.
        /// Numbers outside 1 to 5 give false before any settings are read.
        /// </summary>
        public static bool loadChannelList(int connection)
        {
            if (connection < 1 || connection > 5)
                return false;

            // Items are gathered here and only copied into the static slot field at the end, so a
            // load that stops early never leaves a half-filled slot.
            List<m3uTreeElements> channelList = new List<m3uTreeElements>();
            string fileText = string.Empty;
            Settings settings = new Settings();

            string connectionStr = string.Empty;
            string vodURL = string.Empty;
            string streamURL = string.Empty;
            bool xcm3u = false;
            string providerTmpName = string.Empty;
            string userTmp = string.Empty;
            string passTmp = string.Empty;

            List<XcGroup> xcGroupList = null;

            // Copies the slot's settings into locals so the rest of the method doesn't depend on
            // the slot. An empty connection string marks the slot "Unused" and ends the load with
            // false.
            switch (connection)
            {
                case 1:
                    connectionStr = settings.connection1;
                    vodURL = settings.vodUrl1;
                    streamURL = settings.streamUrl1;
                    xcm3u = settings.xcm3u1;
                    userTmp = settings.user1;
                    passTmp = settings.pass1;
                    xcGroupList = xcGroupList1;
                    if (string.IsNullOrEmpty(connectionStr))
                    {
                        providerName1 = "Unused";
                        return false;
                    }
                    providerName1 = settings.name1;
                    providerTmpName = settings.name1;
                    break;

                case 2:
                    connectionStr = settings.connection2;
                    vodURL = settings.vodUrl2;
                    streamURL = settings.streamUrl2;
                    xcm3u = settings.xcm3u2;
                    userTmp = settings.user2;
                    passTmp = settings.pass2;
                    xcGroupList = xcGroupList2;
                    if (string.IsNullOrEmpty(connectionStr))
                    {
                        providerName2 = "Unused";
                        return false;
                    }
                    providerName2 = settings.name2;
                    providerTmpName = settings.name2;
                    break;

                case 3:
                    connectionStr = settings.connection3;
                    vodURL = settings.vodUrl3;
                    streamURL = settings.streamUrl3;
                    xcm3u = settings.xcm3u3;
                    userTmp = settings.user3;
                    passTmp = settings.pass3;
                    xcGroupList = xcGroupList3;
                    if (string.IsNullOrEmpty(connectionStr))
                    {
                        providerName3 = "Unused";
                        return false;
                    }
                    providerName3 = settings.name3;
                    providerTmpName = settings.name3;
                    break;

                case 4:
                    connectionStr = settings.connection4;
                    vodURL = settings.vodUrl4;
                    streamURL = settings.streamUrl4;
                    xcm3u = settings.xcm3u4;
                    userTmp = settings.user4;
                    passTmp = settings.pass4;
                    xcGroupList = xcGroupList4;
                    if (string.IsNullOrEmpty(connectionStr))
                    {
                        providerName4 = "Unused";
                        return false;
                    }
                    providerName4 = settings.name4;
                    providerTmpName = settings.name4;
                    break;

                case 5:
                    connectionStr = settings.connection5;
                    vodURL = settings.vodUrl5;
                    streamURL = settings.streamUrl5;
                    xcm3u = settings.xcm3u5;
                    userTmp = settings.user5;
                    passTmp = settings.pass5;
                    xcGroupList = xcGroupList5;
                    if (string.IsNullOrEmpty(connectionStr))
                    {
                        providerName5 = "Unused";
                        return false;
                    }
                    providerName5 = settings.name5;
                    providerTmpName = settings.name5;
                    break;

                // Not reached, since the range check above already returned false for any other
                // value.
                default:
                    break;
            }
            channelList.Clear();

            // A false xcm3u means the connection string names a playlist, either by URL or by
            // local path.
            if (!xcm3u)
            {
                // Get list from an m3u file.
                Stream streamTmp = null;
                // Anything not matching the URL pattern is read as a local file path; a file that
                // can't be read shows the same message box and gives false.
                if (IsValidUrl(connectionStr))
                {
                    try
                    {
                        // The whole response body is read into fileText; any exception from the
                        // request or the read is caught below.
                        using (Stream stream = WebRequest.Create(connectionStr).GetResponse().GetResponseStream())
                        {
                            using (StreamReader sr = new StreamReader(stream))
                                fileText = sr.ReadToEnd();
                        }
                    }
                    catch (Exception ex)
                    {
						// The message names the provider so the user can tell which slot failed,
						// and the load then stops with false.
						MessageBoxEx.Show("Problem trying to get the " + providerTmpName + " M3U file." + Environment.NewLine + "Exception: " + ex.Message,
										 "wInPTV Exception", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, 
										 (MessageBoxOptions)0x40000, 3000);
                        return false;
                    }
                }
                else
                {
                    try
                    {
                        // Here connectionStr is used as a file path; a missing or unreadable file
                        // goes to the catch with the same message as a failed download.
                        using (StreamReader sr = new StreamReader(connectionStr))
                            fileText = sr.ReadToEnd();
                    }
                    catch (Exception ex)
                    {
						MessageBoxEx.Show("Problem trying to get the " + providerTmpName + " M3U file." + Environment.NewLine + "Exception: " + ex.Message,
										 "wInPTV Exception", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, 
										 (MessageBoxOptions)0x40000, 3000);
                        return false;
                    }
                }

                // The text is put back into a UTF-8 MemoryStream so that StreamReader can walk it
                // line by line.
                streamTmp = GenerateStreamFromString(fileText);

                using (streamTmp)
                {
                    using (var reader = new StreamReader(streamTmp))
                    {
                        string line;
                        // Only lines starting with #EXTINF: are parsed and every other line is
                        // skipped, except that the line right after each #EXTINF: is consumed as
                        // its link.
                        while ((line = reader.ReadLine()) != null)
                        {
                            if (line.StartsWith("#EXTINF:"))
                            {
                                int i = 0;
                                int start = 0;
                                int end = 0;

                                // Each of tvg-name, group-title, tvg-id and tvg-logo is read
                                // from its quoted value; one that is missing gives an empty
                                // string.
                                i = line.IndexOf("tvg-name");
                                m3uTreeElements listItem = new m3uTreeElements();
                                if (i >= 0)
                                {
                                    // start is the first quote after the attribute name and end is
                                    // the next quote. For #EXTINF:-1 tvg-name="News" the name
                                    // starts at 11, start is 20 and end is 25, so positions 21 and
                                    // 25 are passed to SubstringFromXToY around the text News.
                                    start = line.IndexOf("\"", i);
                                    end = line.IndexOf("\"", start + 1);
                                    listItem.name = Extentions.SubstringFromXToY(line, start + 1, end).Trim();
                                }
                                else
                                {
                                    listItem.name = string.Empty;
                                }

                                i = line.IndexOf("group-title");
                                if (i >= 0)
                                {
                                    start = line.IndexOf("\"", i);
                                    end = line.IndexOf("\"", start + 1);
                                    listItem.groupName = Extentions.SubstringFromXToY(line, start + 1, end).Trim();
                                }
                                else
                                {
                                    listItem.groupName = string.Empty;
                                }

                                // Unlike tvg-name and group-title, this search and the ones below
                                // run on a lowercased copy, so TVG-ID also matches. The index
                                // found is then used on the original line to find the quotes.
                                i = line.ToLower().IndexOf("tvg-id");
                                if (i >= 0)
                                {
                                    start = line.IndexOf("\"", i);
                                    end = line.IndexOf("\"", start + 1);
                                    listItem.epgName = Extentions.SubstringFromXToY(line, start + 1, end).Trim();
                                }
                                else
                                {
                                    listItem.epgName = string.Empty;
                                }

                                // A cuid attribute takes priority; channelid is looked for only
                                // when cuid doesn't appear anywhere in the line.
                                i = line.ToLower().IndexOf("cuid");
                                if (i < 0)
                                {
                                    i = line.ToLower().IndexOf("channelid");
                                }
                                if (i >= 0)
                                {
                                    start = line.IndexOf("\"", i);
                                    end = line.IndexOf("\"", start + 1);
                                    listItem.cuid = Extentions.SubstringFromXToY(line, start + 1, end).Trim();
                                }
                                else
                                {
                                    listItem.cuid = string.Empty;
                                }

                                i = line.ToLower().IndexOf("tvg-logo");
                                if (i >= 0)
                                {
                                    start = line.IndexOf("\"", i);
                                    end = line.IndexOf("\"", start + 1);
                                    listItem.iconLink = Extentions.SubstringFromXToY(line, start + 1, end).Trim();
                                }
                                else
                                {
                                    listItem.iconLink = string.Empty;
                                }

                                // Every entry is stamped with the slot's provider name, which
                                // GetLink matches on to tell entries from different slots apart.
                                listItem.providerName = providerTmpName;

                                // The next line is taken as the link as it stands. At the end of
                                // the stream ReadLine gives null, so an #EXTINF: on the last line
                                // gets a null link.
                                listItem.link = reader.ReadLine();
                                channelList.Add(listItem);
                            }
                        }
                    }
                }
            }
            else
            {
                // IPTV Provider is using XCm3u
                // Get group list
                if (!LoadGroupCodes(userTmp, passTmp, vodURL, ref xcGroupList))
                {
                    // A failed category fetch ends the load with false and is reported only on the
                    // console, not in a message box as for playlists.
                    Console.WriteLine("Failed to get the group list. Verify your user name and password are correct and that the account has not expired.");
                    Console.WriteLine(string.Empty);
                    return false;
                }

                // Each category is fetched with its own request. A category whose request fails is
                // skipped while the others still load, so a partial list still returns true.
                foreach (XcGroup xcGroup in xcGroupList)
                {
                    List<XcChannel> xcChannelList = new List<XcChannel>();
                    if (GetGroupChannels(userTmp, passTmp, vodURL, xcGroup.categoryID, ref xcChannelList))
                    {
                        foreach (XcChannel xcChannel in xcChannelList)
                        {
                            m3uTreeElements listItem = new m3uTreeElements();
                            listItem.name = xcChannel.name;
                            // The link joins streamURL, user, pass and the numeric stream id. With
                            // streamURL S, user u, pass p and id 42 it becomes Su/p/42, so any
                            // separator after S has to be part of streamURL itself.
                            listItem.link = streamURL + userTmp + "/" + passTmp + "/" + xcChannel.streamID.ToString();
                            listItem.groupName = xcGroup.categoryName;
                            listItem.epgName = xcChannel.epgChannelID;
                            listItem.providerName = providerTmpName;
                            // Xtream entries get an empty cuid, so GetLink can only find them by
                            // provider, group and name.
                            listItem.cuid = string.Empty;
                            listItem.iconLink = xcChannel.logoUrl;
                            channelList.Add(listItem);
                        }
                    }

                }
            }

            // The slot receives deep copies of the gathered items. With sorting on, OrderBy orders
            // them by name and keeps the load order among equal names; with sorting off, ToList
            // makes a plain copy in load order.
            switch (connection)
            {
                case 1:
                    ChannelList.channelList1 = channelList.ConvertAll(chList => chList.DeepCopy());
                    if (settings.sort)
                    {
                        ChannelList.channelList1 = ChannelList.channelList1.OrderBy(x => x.name).ToList();
                    }
                    else
                    {
                        ChannelList.channelList1 = ChannelList.channelList1.ToList();
                    }
                    break;

                case 2:
                    ChannelList.channelList2 = channelList.ConvertAll(chList => chList.DeepCopy());
                    if (settings.sort)
                    {
                        ChannelList.channelList2 = ChannelList.channelList2.OrderBy(x => x.name).ToList();
                    }
                    else
                    {
                        ChannelList.channelList2 = ChannelList.channelList2.ToList();
                    }
                    break;

                case 3:
                    ChannelList.channelList3 = channelList.ConvertAll(chList => chList.DeepCopy());
                    if (settings.sort)
                    {
                        ChannelList.channelList3 = ChannelList.channelList3.OrderBy(x => x.name).ToList();
                    }
                    else
                    {
                        ChannelList.channelList3 = ChannelList.channelList3.ToList();
                    }
                    break;


                case 4:
                    ChannelList.channelList4 = channelList.ConvertAll(chList => chList.DeepCopy());
                    if (settings.sort)
                    {
                        ChannelList.channelList4 = ChannelList.channelList4.OrderBy(x => x.name).ToList();
                    }
                    else
                    {
                        ChannelList.channelList4 = ChannelList.channelList4.ToList();
                    }
                    break;

                case 5:
                    ChannelList.channelList5 = channelList.ConvertAll(chList => chList.DeepCopy());
                    if (settings.sort)
                    {
                        ChannelList.channelList5 = ChannelList.channelList5.OrderBy(x => x.name).ToList();
                    }
                    else
                    {
                        ChannelList.channelList5 = ChannelList.channelList5.ToList();
                    }
                    break;

                default:
                    break;
            }

            return true;
        }


        /// <summary>
        /// Same as loadChannelList(1); the four methods below do the same for slots 2 to 5.
        /// </summary>
        public static bool loadChannelList1()
        {
            return loadChannelList(1);
        }

        public static bool loadChannelList2()
        {
            return loadChannelList(2);
        }

        public static bool loadChannelList3()
        {
            return loadChannelList(3);
        }
        public static bool loadChannelList4()
        {
            return loadChannelList(4);
        }

        public static bool loadChannelList5()
        {
            return loadChannelList(5);
        }

        /// <summary>
        /// Returns the stream link for a channel and sets epgName from the same entry, or returns
        /// an empty string with epgName empty when no slot holds it. A non-empty cuid is tried
        /// first against slots 1 to 5 in turn. Only after that are provider, group and name
        /// matched, again starting at slot 1, so the lowest slot with a match wins.
        /// </summary>
        public static string GetLink(string name, string group, string provider, string cuid, ref string epgName)
        {
            epgName = string.Empty;
            if (!string.IsNullOrEmpty(cuid))
            {
                // SingleOrDefault throws InvalidOperationException when one list holds two entries
                // with this cuid, so cuids have to be unique within a slot.
                var item1 = channelList1.SingleOrDefault(r => r.cuid.Equals(cuid));
                if (item1 != null)
                {
                    epgName = item1.epgName;
                    return item1.link;
                }

                var item2 = channelList2.SingleOrDefault(r => r.cuid.Equals(cuid));
                if (item2 != null)
                {
                    epgName = item2.epgName;
                    return item2.link;
                }

                var item3 = channelList3.SingleOrDefault(r => r.cuid.Equals(cuid));
                if (item3 != null)
                {
                    epgName = item3.epgName;
                    return item3.link;
                }

                var item4 = channelList4.SingleOrDefault(r => r.cuid.Equals(cuid));
                if (item4 != null)
                {
                    epgName = item4.epgName;
                    return item4.link;
                }

                var item5 = channelList5.SingleOrDefault(r => r.cuid.Equals(cuid));
                if (item5 != null)
                {
                    epgName = item5.epgName;
                    return item5.link;
                }
            }

            // All three fields must match exactly, with case-sensitive ordinal string comparison.
            // FirstOrDefault takes the earliest such entry in the slot's current order.
            var element1 = channelList1.FirstOrDefault(r => r.providerName.Equals(provider) &&
                                                            r.groupName.Equals(group) &&
                                                            r.name.Equals(name));

            if (element1 != null)
            {
                epgName = element1.epgName;
                return element1.link;
            }

            var element2 = channelList2.FirstOrDefault(r => r.providerName.Equals(provider) &&
                                                            r.groupName.Equals(group) &&
                                                            r.name.Equals(name));

            if (element2 != null)
            {
                epgName = element2.epgName;
                return element2.link;
            }

            var element3 = channelList3.FirstOrDefault(r => r.providerName.Equals(provider) &&
                                                            r.groupName.Equals(group) &&
                                                            r.name.Equals(name));

            if (element3 != null)
            {
                epgName = element3.epgName;
                return element3.link;
            }

            var element4 = channelList4.FirstOrDefault(r => r.providerName.Equals(provider) &&
                                                            r.groupName.Equals(group) &&
                                                            r.name.Equals(name));

            if (element4 != null)
            {
                epgName = element4.epgName;
                return element4.link;
            }

            var element5 = channelList5.FirstOrDefault(r => r.providerName.Equals(provider) &&
                                                            r.groupName.Equals(group) &&
                                                            r.name.Equals(name));

            if (element5 != null)
            {
                epgName = element5.epgName;
                return element5.link;
            }

            return string.Empty;
        }

        private static MemoryStream GenerateStreamFromString(string value)
        {
            // A null value gives an empty stream rather than an exception.
            return new MemoryStream(Encoding.UTF8.GetBytes(value ?? ""));
        }

        public static bool IsValidUrl(string s)
        {
            // The pattern needs http or https, then ://, then a host with at least one dot. It is
            // case-sensitive and not anchored, so a match anywhere in s counts. A dotless host
            // such as a bare machine name doesn't match and is read as a file path.
            var Rgx = new Regex(@"http(s)?://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?");
            return Rgx.IsMatch(s);
        }

        /// <summary>
        /// Fills xcGroupList from the get_live_categories call. When the list passed in is already
        /// set, no request is made and true is returned. A failed request, an empty body or an
        /// exception gives false and leaves the list unchanged.
        /// </summary>
        private static bool LoadGroupCodes(string user, string pass, string baseURL, ref List<XcGroup> xcGroupList)
        {
            if (xcGroupList != null) return true;
            try
            {
                var client = new RestClient(baseURL);
                var request = new RestRequest(baseGroupsURL.Replace("#user#", user).Replace("#pass#", pass), Method.Get);

                var response = client.Execute(request);
                if (response.IsSuccessful)
                {
                    // A successful response with an empty body is still treated as failure.
                    if (response.Content.Length <= 0)
                    {
                        Console.WriteLine("Got empty group list.  Posible credentials issue. Cannot continue. ");
                        return false;
                    }
                    else
                    {
                        // Json.NET maps category_id and category_name onto XcGroup through its
                        // JsonProperty attributes.
                        xcGroupList = JsonConvert.DeserializeObject<List<XcGroup>>(response.Content);
                        Console.WriteLine("Retrieved Group List");
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error trying to retrieve group list. Exception: " + ex.Message); 
            }
            return false;
        }

        /// <summary>
        /// Replaces channelList with the streams of category groupID and returns true. On a failed
        /// request or an exception it returns false and leaves the caller's list as it was.
        /// </summary>
        private static bool GetGroupChannels(string user, string pass, string baseURL, string groupID, ref List<XcChannel> channelList)
        {
            try
            {
                var client = new RestClient(baseURL);
                var request = new RestRequest(baseChannelsURL.Replace("#user#", user).Replace("#pass#", pass).Replace("#id#", groupID), Method.Get);
                var response = client.Execute(request);
                if (response.IsSuccessful)
                {
                    channelList = JsonConvert.DeserializeObject<List<XcChannel>>(response.Content);
                    Console.WriteLine("Processing Channel List for Group " + groupID);
                    return true;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error trying to retrieve channels for group " + groupID + ". Exception: " + ex.Message);
            }
            return false;
        }


    }

    public class m3uTreeElements
    {
        public string name { get; set; }
        public string link { get; set; }
        public string groupName { get; set; }
        public string epgName { get; set; }
        public string providerName { get; set; }
        public string cuid { get; set; }
        public string iconLink { get; set; }

        /// <summary>
        /// Field-by-field copy. Since strings are immutable, nothing the copy shares with the
        /// original can change under it.
        /// </summary>
        public m3uTreeElements DeepCopy()
        {
            return new m3uTreeElements
            {
                name = this.name,
                link = this.link,
                groupName = this.groupName,
                epgName = this.epgName,
                providerName = this.providerName,
                cuid = this.cuid,
                iconLink = this.iconLink
            };
        }

    }

    /// <summary>
    /// An Xtream category from get_live_categories. The id stays a string and is put as it stands
    /// into the channels query, while the name becomes each channel's groupName.
    /// </summary>
    public class XcGroup
    {
        [JsonProperty("category_id")]
        public string categoryID { get; set; }
        [JsonProperty("category_name")]
        public string categoryName { get; set; }
    }

    /// <summary>
    /// An Xtream live stream entry. streamID ends the built link, epgChannelID becomes epgName and
    /// stream_icon becomes iconLink.
    /// </summary>
    public class XcChannel
    {
        [JsonProperty("name")]
        public string name { get; set; }

        [JsonProperty("stream_id")]
        public int streamID { get; set; }

        [JsonProperty("epg_channel_id")]
        public string epgChannelID { get; set; }

        [JsonProperty("stream_icon")]
        public string logoUrl { get; set; }
    }


}

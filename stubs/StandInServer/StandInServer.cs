// StandInServer: a stand-in for the network services wInPTV talks to, none of which can be reached
// from a development or CI machine. It is NOT any of the real services, only a small local
// imitation of the parts of their HTTP APIs that wInPTV calls, answering from a data file that
// its user writes (DataFile.cs, example.json). It stands in for:
//   - an IPTV provider: the Xtream Codes API (player_api.php: account info, live/VOD/series
//     categories and lists, VOD and series info, EPG per stream), the M3U playlist (get.php),
//     the XMLTV guide (xmltv.php) and the streams (/live, /movie, /series, /timeshift);
//   - the LocalBTV web API (v2/devices/create_code, v2/devices/check_code, v2/lineups,
//     v3/airings, v3/airings/<id>) with bearer tokens;
//   - an HDHomeRun tuner (discover.json, lineup.json, /auto/v<channel>) and its cloud
//     discovery and guide service (/discover, /api/guide.php).
// Every stream URL is answered with the bytes of one media file. It listens on 127.0.0.1 only.
//
//   mono StandInServer.exe <port> <data-file.json>
//
// Tests can run it in-process: new StandInServer.StandInServer(port, dataFile).Start() ... Stop().

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandInServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port;
            if (args.Length < 2 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: StandInServer.exe <port> <data-file.json>");
                return 2;
            }

            var server = new StandInServer(port, args[1]) { Log = Console.Out };
            server.Start();
            Console.WriteLine("Stand-in server listening on " + server.BaseUrl + "/ (data: " + args[1] + "). Ctrl+C stops it.");

            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            stop.WaitOne();
            server.Stop();
            return 0;
        }
    }

    public class StandInServer : IDisposable
    {
        private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        private static readonly DateTime Day0 = new DateTime(2000, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        private readonly int port;
        private readonly string dataDir;
        private readonly DataFile data;
        private readonly XDocument xmltv;                      // as written in the file
        private readonly List<XmltvProgramme> programmes = new List<XmltvProgramme>();
        private readonly DateTime? xmltvBaseDay;
        private readonly string mediaPath;
        private readonly List<KeyValuePair<LocalBtvStation, ScheduleEntry>> btvSchedule = new List<KeyValuePair<LocalBtvStation, ScheduleEntry>>();

        private readonly object sync = new object();
        private readonly Dictionary<string, LocalBtvDevice> issuedCodes = new Dictionary<string, LocalBtvDevice>();
        private readonly Random random = new Random();

        private HttpListener listener;
        private Thread acceptThread;

        /// <summary>Reads the data file (and the XMLTV file it names). Throws if they cannot be read.</summary>
        public StandInServer(int port, string dataFile)
        {
            this.port = port;
            string full = Path.GetFullPath(dataFile);
            dataDir = Path.GetDirectoryName(full);
            data = JsonConvert.DeserializeObject<DataFile>(File.ReadAllText(full)) ?? new DataFile();
            if (data.Provider == null) data.Provider = new ProviderData();
            if (data.LocalBtv == null) data.LocalBtv = new LocalBtvData();
            if (data.Hdhr == null) data.Hdhr = new HdhrData();

            if (!string.IsNullOrEmpty(data.MediaFile))
                mediaPath = Path.Combine(dataDir, data.MediaFile);

            if (!string.IsNullOrEmpty(data.XmltvBaseDay))
                xmltvBaseDay = DateTime.SpecifyKind(DateTime.ParseExact(data.XmltvBaseDay, "yyyy-MM-dd", Inv), DateTimeKind.Utc);

            if (!string.IsNullOrEmpty(data.XmltvFile))
            {
                var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore };
                using (var reader = XmlReader.Create(Path.Combine(dataDir, data.XmltvFile), settings))
                    xmltv = XDocument.Load(reader);
                int index = 0;
                foreach (var p in xmltv.Root.Elements("programme"))
                {
                    index++;
                    DateTime start, stop;
                    if (!TryParseXmltvTime((string)p.Attribute("start"), out start) || !TryParseXmltvTime((string)p.Attribute("stop"), out stop))
                        continue;
                    var title = p.Element("title");
                    programmes.Add(new XmltvProgramme
                    {
                        Index = index,
                        Channel = (string)p.Attribute("channel") ?? string.Empty,
                        StartUtc = start,
                        StopUtc = stop,
                        Title = title != null ? title.Value : string.Empty,
                        Lang = title != null ? ((string)title.Attribute("lang") ?? string.Empty) : string.Empty,
                        Description = p.Element("desc") != null ? p.Element("desc").Value : string.Empty,
                    });
                }
            }

            foreach (var lineup in data.LocalBtv.Lineups)
                foreach (var station in lineup.Stations ?? new List<LocalBtvStation>())
                    foreach (var entry in station.Schedule ?? new List<ScheduleEntry>())
                        btvSchedule.Add(new KeyValuePair<LocalBtvStation, ScheduleEntry>(station, entry));
        }

        public int Port { get { return port; } }

        /// <summary>"http://127.0.0.1:&lt;port&gt;", the base of every URL this server hands out.</summary>
        public string BaseUrl { get { return "http://127.0.0.1:" + port.ToString(Inv); } }

        /// <summary>The clock used for "now" (UTC). Tests may replace it.</summary>
        public Func<DateTime> UtcNow { get; set; } = () => DateTime.UtcNow;

        /// <summary>When set, one line per request is written here.</summary>
        public TextWriter Log { get; set; }

        public void Start()
        {
            if (listener != null) return;
            listener = new HttpListener();
            listener.Prefixes.Add(BaseUrl + "/");
            listener.Start();
            acceptThread = new Thread(AcceptLoop) { IsBackground = true, Name = "StandInServer" };
            acceptThread.Start();
        }

        public void Stop()
        {
            var l = listener;
            if (l == null) return;
            listener = null;
            try { l.Stop(); l.Close(); } catch (Exception) { }
            if (acceptThread != null) acceptThread.Join(2000);
            acceptThread = null;
        }

        public void Dispose() { Stop(); }

        private void AcceptLoop()
        {
            var l = listener;
            while (l != null && l.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = l.GetContext(); }
                catch (Exception) { break; }
                ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
            }
        }

        // ------------------------------------------------------------------ plumbing

        private class Reply
        {
            public int Status = 200;
            public string ContentType = "application/json; charset=utf-8";
            public string Text = string.Empty;
            public bool Media;
        }

        private static Reply Json(JToken token, int status = 200)
        {
            return new Reply { Status = status, Text = token.ToString(Newtonsoft.Json.Formatting.None) };
        }

        private static Reply Status(int status, string text = "")
        {
            return new Reply { Status = status, ContentType = "text/plain; charset=utf-8", Text = text };
        }

        private static readonly Reply NotFound = Status(404, "not found");
        private static readonly Reply MediaReply = new Reply { Media = true };

        private void Handle(HttpListenerContext ctx)
        {
            var req = ctx.Request;
            var res = ctx.Response;
            int status = 500;
            try
            {
                string[] segs = req.Url.AbsolutePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries)
                                   .Select(Uri.UnescapeDataString).ToArray();
                Reply reply;
                try { reply = Route(req, segs); }
                catch (Exception ex) { reply = Status(500, ex.Message); }

                if (reply.Media)
                {
                    status = SendMedia(req, res);
                }
                else
                {
                    status = reply.Status;
                    byte[] body = Encoding.UTF8.GetBytes(reply.Text);
                    res.StatusCode = reply.Status;
                    res.ContentType = reply.ContentType;
                    res.ContentLength64 = body.Length;
                    if (req.HttpMethod != "HEAD")
                        res.OutputStream.Write(body, 0, body.Length);
                }
            }
            catch (Exception) { /* client went away */ }
            finally
            {
                try { res.Close(); } catch (Exception) { }
                var log = Log;
                if (log != null)
                    log.WriteLine(req.HttpMethod + " " + req.Url.AbsolutePath + " -> " + status);
            }
        }

        private int SendMedia(HttpListenerRequest req, HttpListenerResponse res)
        {
            if (mediaPath == null || !File.Exists(mediaPath))
            {
                res.StatusCode = 404;
                return 404;
            }
            long length = new FileInfo(mediaPath).Length;
            long from = 0, to = length - 1;
            int status = 200;
            string range = req.Headers["Range"];
            if (!string.IsNullOrEmpty(range) && range.StartsWith("bytes=", StringComparison.OrdinalIgnoreCase))
            {
                // Only the first range of a multi-range request is served, as one 206 reply. The
                // standard also allows a multipart/byteranges reply for several ranges, which this
                // server never sends.
                string spec = range.Substring(6).Split(',')[0].Trim();
                int dash = spec.IndexOf('-');
                long a, b;
                bool ok = dash >= 0;
                if (ok && dash == 0)
                {   // "-N": the last N bytes
                    ok = long.TryParse(spec.Substring(1), NumberStyles.None, Inv, out b) && b > 0;
                    if (ok) from = Math.Max(0, length - b);
                }
                else if (ok)
                {
                    ok = long.TryParse(spec.Substring(0, dash), NumberStyles.None, Inv, out a) && a < length;
                    if (ok) from = a;
                    if (ok && dash < spec.Length - 1)
                    {
                        ok = long.TryParse(spec.Substring(dash + 1), NumberStyles.None, Inv, out b) && b >= a;
                        if (ok) to = Math.Min(b, length - 1);
                    }
                }
                if (!ok)
                {
                    res.StatusCode = 416;
                    res.AddHeader("Content-Range", "bytes */" + length.ToString(Inv));
                    return 416;
                }
                status = 206;
                res.AddHeader("Content-Range", "bytes " + from.ToString(Inv) + "-" + to.ToString(Inv) + "/" + length.ToString(Inv));
            }

            res.StatusCode = status;
            res.AddHeader("Accept-Ranges", "bytes");
            res.ContentType = MediaContentType(mediaPath);
            long count = to - from + 1;
            res.ContentLength64 = count;
            if (req.HttpMethod == "HEAD") return status;

            using (var fs = File.OpenRead(mediaPath))
            {
                fs.Seek(from, SeekOrigin.Begin);
                var buffer = new byte[65536];
                while (count > 0)
                {
                    int n = fs.Read(buffer, 0, (int)Math.Min(buffer.Length, count));
                    if (n <= 0) break;
                    res.OutputStream.Write(buffer, 0, n);
                    count -= n;
                }
            }
            return status;
        }

        private static string MediaContentType(string path)
        {
            switch (Path.GetExtension(path).ToLowerInvariant())
            {
                case ".mp4": case ".m4v": return "video/mp4";
                case ".ts": return "video/mp2t";
                case ".mkv": return "video/x-matroska";
                case ".webm": return "video/webm";
                default: return "application/octet-stream";
            }
        }

        private Reply Route(HttpListenerRequest req, string[] s)
        {
            var q = req.QueryString;
            if (s.Length == 0) return NotFound;
            string first = s[0].ToLowerInvariant();

            // Xtream Codes provider
            if (s.Length == 1 && first == "player_api.php") return PlayerApi(q);
            if (s.Length == 1 && first == "get.php") return Playlist(q);
            if (s.Length == 1 && first == "xmltv.php") return XmltvFile(q);
            if (s.Length == 4 && (first == "live" || first == "movie" || first == "series")) return ProviderMedia(first, s[1], s[2], s[3]);
            // Only the stream id in the last segment is checked. The duration and start segments
            // (s[3] and s[4]) are never read, so every archive request for a channel with archive
            // gets the same media file from its first byte. A real provider plays the recording
            // from the asked start.
            if (s.Length == 6 && first == "timeshift") return Timeshift(s[1], s[2], s[5]);
            // As with the path form, only the stream id is used. The start and duration query
            // values are not read, and the same media file is served whatever they say.
            if (s.Length == 2 && first == "streaming" && s[1].ToLowerInvariant() == "timeshift.php") return Timeshift(q["username"], q["password"], q["stream"]);

            // LocalBTV
            if (s.Length == 3 && first == "v2" && s[1] == "devices" && s[2] == "create_code") return BtvCreateCode(req);
            if (s.Length == 3 && first == "v2" && s[1] == "devices" && s[2] == "check_code") return BtvCheckCode(q);
            if (s.Length == 2 && first == "v2" && s[1] == "lineups") return BtvAuthorized(req) ? BtvLineups() : BtvUnauthorized();
            if (s.Length == 2 && first == "v3" && s[1] == "airings") return BtvAuthorized(req) ? BtvAirings(q) : BtvUnauthorized();
            if (s.Length == 3 && first == "v3" && s[1] == "airings") return BtvAuthorized(req) ? BtvProgramDetail(s[2]) : BtvUnauthorized();
            if (s.Length == 3 && first == "localbtv" && s[1] == "play") return BtvPlay(s[2]);

            // HDHomeRun
            if (s.Length == 1 && first == "discover") return HdhrCloudDiscover();
            if (s.Length == 1 && first == "discover.json") return HdhrDiscover();
            if (s.Length == 1 && first == "lineup.json") return HdhrLineup();
            if (s.Length == 2 && first == "auto") return HdhrTune(s[1]);
            if (s.Length == 2 && first == "api" && s[1].ToLowerInvariant() == "guide.php") return HdhrGuide(q);

            // Xtream Codes short stream form: /<user>/<pass>/<stream_id>
            if (s.Length == 3 && FindAccount(s[0], s[1]) != null) return ProviderMedia("live", s[0], s[1], s[2]);

            return NotFound;
        }

        // ------------------------------------------------------------------ provider (Xtream Codes)

        private Account FindAccount(string user, string pass)
        {
            if (string.IsNullOrEmpty(user) || pass == null) return null;
            return data.Provider.Accounts.FirstOrDefault(a => a.Username == user && a.Password == pass);
        }

        private string AccountStatus(Account a)
        {
            if (a.ExpDate.HasValue && a.ExpDate.Value <= ToEpoch(UtcNow())) return "Expired";
            return string.IsNullOrEmpty(a.Status) ? "Active" : a.Status;
        }

        private bool Usable(Account a) { return a != null && AccountStatus(a) == "Active"; }

        /// <summary>
        /// active_cons and max_connections are copied from the data file and never enforced, and
        /// the server always reports UTC as its timezone. A real provider counts live connections,
        /// refuses streams past the limit and reports its own zone.
        /// </summary>
        private JObject AccountInfo(Account a)
        {
            DateTime now = UtcNow();
            return new JObject
            {
                ["user_info"] = new JObject
                {
                    ["username"] = a.Username,
                    ["password"] = a.Password,
                    ["message"] = string.Empty,
                    ["auth"] = 1,
                    ["status"] = AccountStatus(a),
                    ["exp_date"] = a.ExpDate.HasValue ? a.ExpDate.Value.ToString(Inv) : null,
                    ["is_trial"] = a.IsTrial.ToString(Inv),
                    ["active_cons"] = a.ActiveConnections.ToString(Inv),
                    ["max_connections"] = a.MaxConnections.ToString(Inv),
                    ["allowed_output_formats"] = new JArray("m3u8", "ts"),
                },
                ["server_info"] = new JObject
                {
                    ["url"] = "127.0.0.1",
                    ["port"] = port.ToString(Inv),
                    ["https_port"] = string.Empty,
                    ["server_protocol"] = "http",
                    ["rtmp_port"] = string.Empty,
                    ["timezone"] = "UTC",
                    ["timestamp_now"] = ToEpoch(now),
                    ["time_now"] = now.ToString("yyyy-MM-dd HH:mm:ss", Inv),
                },
            };
        }

        private Reply PlayerApi(System.Collections.Specialized.NameValueCollection q)
        {
            var account = FindAccount(q["username"], q["password"]);
            if (account == null)
                return Json(new JObject { ["user_info"] = new JObject { ["auth"] = 0 } });

            string action = q["action"];
            if (string.IsNullOrEmpty(action) || !Usable(account))
                return Json(AccountInfo(account));

            var p = data.Provider;
            string category = q["category_id"];
            switch (action)
            {
                case "get_live_categories": return Json(Categories(p.LiveCategories));
                case "get_vod_categories": return Json(Categories(p.VodCategories));
                case "get_series_categories": return Json(Categories(p.SeriesCategories));

                case "get_live_streams":
                    return Json(new JArray(p.LiveStreams
                        .Select((c, i) => new { c, num = i + 1 })
                        .Where(x => string.IsNullOrEmpty(category) || x.c.CategoryId == category)
                        .Select(x => new JObject
                        {
                            ["num"] = x.num,
                            ["name"] = x.c.Name ?? string.Empty,
                            ["stream_type"] = "live",
                            ["stream_id"] = x.c.StreamId,
                            ["stream_icon"] = x.c.StreamIcon ?? string.Empty,
                            // A channel without a guide id gets null, as providers send it.
                            ["epg_channel_id"] = x.c.EpgChannelId,
                            ["category_id"] = x.c.CategoryId ?? string.Empty,
                            ["custom_sid"] = string.Empty,
                            ["tv_archive"] = x.c.TvArchive,
                            ["direct_source"] = string.Empty,
                            ["tv_archive_duration"] = x.c.TvArchiveDuration.ToString(Inv),
                        })));

                case "get_vod_streams":
                    return Json(new JArray(p.VodStreams
                        .Select((v, i) => new { v, num = i + 1 })
                        .Where(x => string.IsNullOrEmpty(category) || x.v.CategoryId == category)
                        .Select(x => new JObject
                        {
                            ["num"] = x.num,
                            ["name"] = x.v.Name ?? string.Empty,
                            ["stream_type"] = "movie",
                            ["stream_id"] = x.v.StreamId,
                            ["stream_icon"] = x.v.StreamIcon ?? string.Empty,
                            ["rating"] = x.v.Rating,
                            ["rating_5based"] = Math.Round(x.v.Rating / 2, 1),
                            ["category_id"] = x.v.CategoryId ?? string.Empty,
                            ["container_extension"] = x.v.ContainerExtension ?? string.Empty,
                            ["custom_sid"] = string.Empty,
                            ["direct_source"] = string.Empty,
                        })));

                case "get_vod_info":
                {
                    var v = p.VodStreams.FirstOrDefault(x => x.StreamId.ToString(Inv) == q["vod_id"]);
                    if (v == null) return Json(new JArray());
                    var info = v.Info != null ? (JObject)v.Info.DeepClone() : new JObject();
                    if (info["name"] == null) info["name"] = v.Name ?? string.Empty;
                    if (info["movie_image"] == null) info["movie_image"] = v.StreamIcon ?? string.Empty;
                    if (info["rating"] == null) info["rating"] = v.Rating;
                    return Json(new JObject
                    {
                        ["info"] = info,
                        ["movie_data"] = new JObject
                        {
                            ["stream_id"] = v.StreamId,
                            ["name"] = v.Name ?? string.Empty,
                            ["category_id"] = v.CategoryId ?? string.Empty,
                            ["container_extension"] = v.ContainerExtension ?? string.Empty,
                            ["custom_sid"] = string.Empty,
                            ["direct_source"] = string.Empty,
                        },
                    });
                }

                case "get_series":
                    return Json(new JArray(p.Series
                        .Select((x, i) => new { x, num = i + 1 })
                        .Where(y => string.IsNullOrEmpty(category) || y.x.CategoryId == category)
                        .Select(y => SeriesObject(y.x, y.num))));

                case "get_series_info":
                {
                    var series = p.Series.FirstOrDefault(x => x.SeriesId.ToString(Inv) == q["series_id"]);
                    if (series == null) return Json(new JArray());
                    var seasons = new JArray();
                    var episodes = new JObject();
                    foreach (var season in series.Seasons ?? new List<Season>())
                    {
                        var eps = season.Episodes ?? new List<Episode>();
                        seasons.Add(new JObject
                        {
                            ["air_date"] = season.AirDate ?? string.Empty,
                            ["episode_count"] = eps.Count,
                            ["id"] = season.SeasonNumber,
                            ["name"] = season.Name ?? ("Season " + season.SeasonNumber.ToString(Inv)),
                            ["overview"] = season.Overview ?? string.Empty,
                            ["season_number"] = season.SeasonNumber,
                            ["cover"] = season.Cover ?? series.Cover ?? string.Empty,
                            ["cover_big"] = season.Cover ?? series.Cover ?? string.Empty,
                        });
                        episodes[season.SeasonNumber.ToString(Inv)] = new JArray(eps.Select(e => new JObject
                        {
                            ["id"] = e.Id.ToString(Inv),
                            ["episode_num"] = e.EpisodeNum,
                            ["title"] = e.Title ?? string.Empty,
                            ["container_extension"] = e.ContainerExtension ?? string.Empty,
                            ["info"] = e.Info != null ? e.Info.DeepClone() : new JObject(),
                            ["custom_sid"] = string.Empty,
                            ["added"] = string.Empty,
                            ["season"] = season.SeasonNumber,
                            ["direct_source"] = string.Empty,
                        }));
                    }
                    var seriesInfo = SeriesObject(series, 0);
                    seriesInfo.Remove("num");
                    seriesInfo.Remove("series_id");
                    return Json(new JObject { ["seasons"] = seasons, ["info"] = seriesInfo, ["episodes"] = episodes });
                }

                case "get_simple_data_table":
                case "get_short_epg":
                {
                    var stream = p.LiveStreams.FirstOrDefault(x => x.StreamId.ToString(Inv) == q["stream_id"]);
                    return Json(new JObject { ["epg_listings"] = EpgListings(stream, action == "get_short_epg", q["limit"]) });
                }

                default:
                    return Json(new JArray());
            }
        }

        private static JArray Categories(List<Category> categories)
        {
            return new JArray(categories.Select(c => new JObject
            {
                ["category_id"] = c.CategoryId ?? string.Empty,
                ["category_name"] = c.CategoryName ?? string.Empty,
                ["parent_id"] = c.ParentId,
            }));
        }

        private static JObject SeriesObject(Series x, int num)
        {
            return new JObject
            {
                ["num"] = num,
                ["name"] = x.Name ?? string.Empty,
                ["series_id"] = x.SeriesId,
                ["cover"] = x.Cover ?? string.Empty,
                ["plot"] = x.Plot ?? string.Empty,
                ["cast"] = x.Cast ?? string.Empty,
                ["director"] = x.Director ?? string.Empty,
                ["genre"] = x.Genre ?? string.Empty,
                ["releaseDate"] = x.ReleaseDate ?? string.Empty,
                ["rating"] = x.Rating,
                ["rating_5based"] = Math.Round(x.Rating / 2, 1),
                ["category_id"] = x.CategoryId ?? string.Empty,
            };
        }

        /// <summary>The stream's programmes from the XMLTV file (via its epg_channel_id).</summary>
        private JArray EpgListings(LiveStream stream, bool shortEpg, string limitText)
        {
            var list = new JArray();
            if (stream == null || string.IsNullOrEmpty(stream.EpgChannelId)) return list;
            DateTime now = UtcNow();
            TimeSpan shift = XmltvShift();
            DateTime archiveFrom = now.AddDays(-stream.TvArchiveDuration);
            int limit;
            if (!int.TryParse(limitText, NumberStyles.None, Inv, out limit) || limit <= 0) limit = 4;

            foreach (var p in programmes.Where(x => x.Channel == stream.EpgChannelId).OrderBy(x => x.StartUtc))
            {
                DateTime start = p.StartUtc + shift, stop = p.StopUtc + shift;
                if (shortEpg && stop <= now) continue;
                var o = new JObject
                {
                    ["id"] = p.Index.ToString(Inv),
                    ["epg_id"] = "1",
                    ["title"] = Convert.ToBase64String(Encoding.UTF8.GetBytes(p.Title)),
                    ["lang"] = p.Lang,
                    ["start"] = start.ToString("yyyy-MM-dd HH:mm:ss", Inv),
                    ["end"] = stop.ToString("yyyy-MM-dd HH:mm:ss", Inv),
                    ["description"] = Convert.ToBase64String(Encoding.UTF8.GetBytes(p.Description)),
                    ["channel_id"] = stream.EpgChannelId,
                    ["start_timestamp"] = ToEpoch(start).ToString(Inv),
                    ["stop_timestamp"] = ToEpoch(stop).ToString(Inv),
                };
                if (!shortEpg)
                {
                    o["now_playing"] = start <= now && now < stop ? 1 : 0;
                    o["has_archive"] = stream.TvArchive == 1 && stop <= now && start >= archiveFrom ? 1 : 0;
                }
                list.Add(o);
                if (shortEpg && list.Count >= limit) break;
            }
            return list;
        }

        private Reply Playlist(System.Collections.Specialized.NameValueCollection q)
        {
            string user = q["username"], pass = q["password"];
            var account = FindAccount(user, pass);
            if (account == null) return Status(401);
            if (!Usable(account)) return Status(403);

            string output = (q["output"] ?? "ts").ToLowerInvariant();
            string ext = output == "m3u8" || output == "hls" ? "m3u8" : "ts";
            string u = Uri.EscapeDataString(user), pw = Uri.EscapeDataString(pass);

            var sb = new StringBuilder();
            sb.Append("#EXTM3U url-tvg=\"" + BaseUrl + "/xmltv.php?username=" + u + "&password=" + pw + "\"\n");
            // Only live channels are written, and the type and other query values except output
            // are ignored. A real provider's get.php playlist can also carry movies and series.
            foreach (var c in data.Provider.LiveStreams)
            {
                var cat = data.Provider.LiveCategories.FirstOrDefault(x => x.CategoryId == c.CategoryId);
                string name = M3uValue(c.Name);
                sb.Append("#EXTINF:-1 tvg-id=\"" + M3uValue(c.EpgChannelId) + "\" tvg-name=\"" + name
                          + "\" tvg-logo=\"" + M3uValue(c.StreamIcon) + "\" group-title=\"" + M3uValue(cat != null ? cat.CategoryName : null)
                          + "\"," + name + "\n");
                sb.Append(BaseUrl + "/live/" + u + "/" + pw + "/" + c.StreamId.ToString(Inv) + "." + ext + "\n");
            }
            return new Reply { ContentType = "audio/x-mpegurl; charset=utf-8", Text = sb.ToString() };
        }

        private static string M3uValue(string s)
        {
            return (s ?? string.Empty).Replace("\"", "'").Replace("\r", " ").Replace("\n", " ");
        }

        private Reply XmltvFile(System.Collections.Specialized.NameValueCollection q)
        {
            var account = FindAccount(q["username"], q["password"]);
            if (account == null) return Status(401);
            if (!Usable(account)) return Status(403);
            if (xmltv == null) return NotFound;

            var doc = new XDocument(xmltv);
            // A real provider's guide is not rebased. Here, if xmltv_base_day lies 3 days before
            // today, every start and stop is written 3 days later, so a fixed file always looks
            // current. Only the date digits move; the offset text stays as written.
            int days = (int)XmltvShift().TotalDays;
            if (days != 0)
            {
                foreach (var p in doc.Root.Elements("programme"))
                    foreach (var name in new[] { "start", "stop" })
                    {
                        var attr = p.Attribute(name);
                        if (attr != null) attr.Value = ShiftXmltvTime(attr.Value, days);
                    }
            }
            using (var ms = new MemoryStream())
            {
                using (var w = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true }))
                    doc.Save(w);
                return new Reply { ContentType = "application/xml; charset=utf-8", Text = Encoding.UTF8.GetString(ms.ToArray()) };
            }
        }

        private Reply ProviderMedia(string kind, string user, string pass, string file)
        {
            var account = FindAccount(user, pass);
            if (account == null) return Status(401);
            if (!Usable(account)) return Status(403);
            // Everything from the first dot on is dropped and only the id is checked. So a .m3u8
            // request gets the raw media bytes, typed by the media file's own extension, rather
            // than the HLS playlist a real provider sends.
            string id = StripExtension(file);
            bool known;
            if (kind == "live")
                known = data.Provider.LiveStreams.Any(x => x.StreamId.ToString(Inv) == id);
            else if (kind == "movie")
                known = data.Provider.VodStreams.Any(x => x.StreamId.ToString(Inv) == id);
            else
                known = data.Provider.Series.SelectMany(x => x.Seasons ?? new List<Season>())
                            .SelectMany(x => x.Episodes ?? new List<Episode>()).Any(x => x.Id.ToString(Inv) == id);
            return known ? MediaReply : NotFound;
        }

        private Reply Timeshift(string user, string pass, string file)
        {
            var account = FindAccount(user, pass);
            if (account == null) return Status(401);
            if (!Usable(account)) return Status(403);
            string id = StripExtension(file ?? string.Empty);
            var stream = data.Provider.LiveStreams.FirstOrDefault(x => x.StreamId.ToString(Inv) == id);
            return stream != null && stream.TvArchive == 1 ? MediaReply : NotFound;
        }

        private static string StripExtension(string file)
        {
            int dot = file.IndexOf('.');
            return dot >= 0 ? file.Substring(0, dot) : file;
        }

        // ------------------------------------------------------------------ XMLTV times

        private class XmltvProgramme
        {
            public int Index;
            public string Channel, Title, Lang, Description;
            public DateTime StartUtc, StopUtc;      // as written in the file, before rebasing
        }

        /// <summary>How far the file's programmes are moved: whole days from xmltv_base_day to today.</summary>
        private TimeSpan XmltvShift()
        {
            if (!xmltvBaseDay.HasValue) return TimeSpan.Zero;
            return TimeSpan.FromDays((UtcNow().Date - xmltvBaseDay.Value).Days);
        }

        /// <summary>"yyyyMMddHHmmss +hhmm" (offset optional) to UTC.</summary>
        private static bool TryParseXmltvTime(string text, out DateTime utc)
        {
            utc = default(DateTime);
            if (string.IsNullOrEmpty(text)) return false;
            text = text.Trim();
            int n = 0;
            while (n < text.Length && n < 14 && char.IsDigit(text[n])) n++;
            if (n != 14 && n != 12) return false;
            DateTime local;
            if (!DateTime.TryParseExact(text.Substring(0, n), n == 14 ? "yyyyMMddHHmmss" : "yyyyMMddHHmm", Inv, DateTimeStyles.None, out local))
                return false;
            string rest = text.Substring(n).Trim();
            TimeSpan offset = TimeSpan.Zero;
            if (rest.Length == 5 && (rest[0] == '+' || rest[0] == '-'))
            {
                int hh, mm;
                if (!int.TryParse(rest.Substring(1, 2), NumberStyles.None, Inv, out hh) || !int.TryParse(rest.Substring(3, 2), NumberStyles.None, Inv, out mm))
                    return false;
                offset = new TimeSpan(hh, mm, 0);
                if (rest[0] == '-') offset = offset.Negate();
            }
            utc = DateTime.SpecifyKind(local - offset, DateTimeKind.Utc);
            return true;
        }

        /// <summary>Moves an XMLTV time by whole days, keeping its format and offset.</summary>
        private static string ShiftXmltvTime(string text, int days)
        {
            string t = text.Trim();
            int n = 0;
            while (n < t.Length && n < 14 && char.IsDigit(t[n])) n++;
            string format = n == 14 ? "yyyyMMddHHmmss" : n == 12 ? "yyyyMMddHHmm" : null;
            DateTime local;
            if (format == null || !DateTime.TryParseExact(t.Substring(0, n), format, Inv, DateTimeStyles.None, out local))
                return text;
            return local.AddDays(days).ToString(format, Inv) + t.Substring(n);
        }

        private static long ToEpoch(DateTime utc) { return (long)(utc - UnixEpoch).TotalSeconds; }

        // ------------------------------------------------------------------ daily schedules

        private static bool TryStartOfDay(ScheduleEntry e, out TimeSpan start)
        {
            start = TimeSpan.Zero;
            if (e == null || string.IsNullOrEmpty(e.Start) || e.Minutes <= 0 || e.Minutes > 1440) return false;
            return TimeSpan.TryParseExact(e.Start, new[] { @"h\:mm", @"hh\:mm" }, Inv, out start) && start < TimeSpan.FromDays(1);
        }

        /// <summary>Occurrences (start UTC, schedule entry) of a daily schedule that overlap [from, to).</summary>
        private static IEnumerable<KeyValuePair<DateTime, T>> Occurrences<T>(IEnumerable<T> items, Func<T, ScheduleEntry> entryOf, DateTime from, DateTime to)
        {
            var result = new List<KeyValuePair<DateTime, T>>();
            for (DateTime day = from.Date.AddDays(-1); day <= to.Date; day = day.AddDays(1))
            {
                foreach (var item in items)
                {
                    TimeSpan offset;
                    var e = entryOf(item);
                    if (!TryStartOfDay(e, out offset)) continue;
                    DateTime start = DateTime.SpecifyKind(day + offset, DateTimeKind.Utc);
                    if (start.AddMinutes(e.Minutes) > from && start < to)
                        result.Add(new KeyValuePair<DateTime, T>(start, item));
                }
            }
            return result.OrderBy(x => x.Key);
        }

        private static string Iso(DateTime utc) { return utc.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", Inv); }

        // ------------------------------------------------------------------ LocalBTV

        private Reply BtvCreateCode(HttpListenerRequest req)
        {
            if (req.HttpMethod != "POST") return Status(405);
            string body;
            using (var reader = new StreamReader(req.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();
            string id = null;
            try { id = (string)JObject.Parse(body)["id"]; } catch (Exception) { }
            if (string.IsNullOrEmpty(id)) return Json(new JObject { ["error"] = "id is required" }, 400);

            const string letters = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
            lock (sync)
            {
                string code;
                do code = new string(Enumerable.Range(0, 6).Select(_ => letters[random.Next(letters.Length)]).ToArray());
                while (issuedCodes.ContainsKey(code) || data.LocalBtv.Devices.Any(d => d.ActivationCode == code));
                // A stand-in has no web page to activate codes on, so every issued code counts as activated.
                issuedCodes[code] = new LocalBtvDevice { Id = id, ActivationCode = code, AccessToken = "standin-" + Guid.NewGuid().ToString("N") };
                return Json(new JObject { ["status"] = "pending", ["activation_code"] = code });
            }
        }

        private Reply BtvCheckCode(System.Collections.Specialized.NameValueCollection q)
        {
            string code = q["code"], id = q["id"];
            if (string.IsNullOrEmpty(code) || string.IsNullOrEmpty(id))
                return Json(new JObject { ["error"] = "code and id are required" }, 400);
            LocalBtvDevice device;
            lock (sync)
            {
                device = data.LocalBtv.Devices.FirstOrDefault(d => d.Id == id && d.ActivationCode == code);
                LocalBtvDevice issued;
                if (device == null && issuedCodes.TryGetValue(code, out issued) && issued.Id == id)
                    device = issued;
            }
            if (device == null || string.IsNullOrEmpty(device.AccessToken))
                return Json(new JObject { ["status"] = "not_activated" });
            return Json(new JObject { ["status"] = "activated", ["access_token"] = device.AccessToken });
        }

        private bool BtvAuthorized(HttpListenerRequest req)
        {
            string auth = req.Headers["Authorization"];
            if (string.IsNullOrEmpty(auth) || !auth.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase)) return false;
            string token = auth.Substring(7).Trim();
            if (token.Length == 0) return false;
            lock (sync)
                return data.LocalBtv.Devices.Any(d => d.AccessToken == token) || issuedCodes.Values.Any(d => d.AccessToken == token);
        }

        private static Reply BtvUnauthorized() { return Json(new JObject { ["error"] = "unauthorized" }, 401); }

        private Reply BtvLineups()
        {
            return Json(new JObject
            {
                ["lineups"] = new JArray(data.LocalBtv.Lineups.Select(l => new JObject
                {
                    ["id"] = l.Id,
                    ["version"] = l.Version,
                    ["name"] = l.Name ?? string.Empty,
                    ["market"] = l.Market != null ? l.Market.DeepClone() : new JObject(),
                    ["chromecast_rcvr_app_id"] = string.Empty,
                    ["stations"] = new JArray((l.Stations ?? new List<LocalBtvStation>()).Select(st => new JObject
                    {
                        ["id"] = st.Id,
                        ["callsign"] = st.Callsign ?? string.Empty,
                        ["channel"] = st.Channel ?? string.Empty,
                        ["logo_url"] = st.LogoUrl ?? string.Empty,
                        ["name"] = st.Name ?? string.Empty,
                    })),
                    ["community"] = l.Community != null ? l.Community.DeepClone() : new JArray(),
                })),
            });
        }

        // An airing id is (days since 2000-01-01 of its start) * 10000 + its index in the flat
        // list of all stations' schedule entries, so a detail request can be answered again later.
        private int AiringId(DateTime startUtc, int flatIndex) { return (startUtc.Date - Day0).Days * 10000 + flatIndex; }

        private bool TryDecodeAiring(string text, out DateTime start, out int flatIndex)
        {
            start = default(DateTime);
            flatIndex = -1;
            int id;
            if (!int.TryParse(text, NumberStyles.None, Inv, out id)) return false;
            flatIndex = id % 10000;
            TimeSpan offset;
            if (flatIndex >= btvSchedule.Count || !TryStartOfDay(btvSchedule[flatIndex].Value, out offset)) return false;
            start = Day0.AddDays(id / 10000) + offset;
            return true;
        }

        private JObject AiringObject(DateTime start, int flatIndex)
        {
            var station = btvSchedule[flatIndex].Key;
            var e = btvSchedule[flatIndex].Value;
            int airingId = AiringId(start, flatIndex);
            return new JObject
            {
                ["id"] = airingId,
                ["start_time"] = Iso(start),
                ["end_time"] = Iso(start.AddMinutes(e.Minutes)),
                ["channel_id"] = station.Id,
                ["program"] = new JObject { ["id"] = e.ProgramId != 0 ? e.ProgramId : flatIndex + 1, ["title"] = e.Title ?? string.Empty },
                ["playback"] = new JObject
                {
                    ["start_time_shift"] = 0,
                    ["end_time_shift"] = 0,
                    ["url"] = BaseUrl + "/localbtv/play/" + airingId.ToString(Inv),
                },
            };
        }

        private Reply BtvAirings(System.Collections.Specialized.NameValueCollection q)
        {
            var channels = new HashSet<int>();
            foreach (var part in (q["channels"] ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int c;
                if (int.TryParse(part.Trim(), NumberStyles.None, Inv, out c)) channels.Add(c);
            }

            // "start" is used only when it is a date-time; anything else means now.
            DateTime from = UtcNow();
            DateTimeOffset parsed;
            string startText = q["start"];
            if (!string.IsNullOrEmpty(startText) && startText.Contains("-") &&
                DateTimeOffset.TryParse(startText, Inv, DateTimeStyles.AssumeUniversal, out parsed))
                from = parsed.UtcDateTime;
            int minutes;
            if (!int.TryParse(q["duration"], NumberStyles.None, Inv, out minutes) || minutes <= 0) minutes = 240;
            minutes = Math.Min(minutes, 7 * 24 * 60);
            DateTime to = from.AddMinutes(minutes);

            var airings = new JArray();
            var indices = Enumerable.Range(0, btvSchedule.Count)
                .Where(i => channels.Count == 0 || channels.Contains(btvSchedule[i].Key.Id)).ToList();
            foreach (var stationGroup in indices.GroupBy(i => btvSchedule[i].Key.Id))
                foreach (var occ in Occurrences(stationGroup, i => btvSchedule[i].Value, from, to))
                    airings.Add(AiringObject(occ.Key, occ.Value));

            return Json(new JObject { ["airings"] = airings, ["max_playback_time"] = Iso(to) });
        }

        private Reply BtvProgramDetail(string idText)
        {
            DateTime start;
            int flatIndex;
            if (!TryDecodeAiring(idText, out start, out flatIndex)) return NotFound;
            var e = btvSchedule[flatIndex].Value;
            var o = AiringObject(start, flatIndex);
            o["programDetail"] = new JObject
            {
                ["title"] = e.Title ?? string.Empty,
                ["secondary_title"] = e.SecondaryTitle ?? string.Empty,
                ["episode_title"] = e.EpisodeTitle ?? string.Empty,
                ["description"] = e.Description ?? string.Empty,
                ["category"] = e.Category ?? string.Empty,
                ["movie_rating"] = e.MovieRating ?? string.Empty,
                ["tv_rating"] = e.TvRating ?? string.Empty,
                ["release_year"] = e.ReleaseYear,
                ["closed_captioning"] = e.ClosedCaptioning,
            };
            return Json(o);
        }

        private Reply BtvPlay(string idText)
        {
            DateTime start;
            int flatIndex;
            return TryDecodeAiring(StripExtension(idText), out start, out flatIndex) ? MediaReply : NotFound;
        }

        // ------------------------------------------------------------------ HDHomeRun

        private bool HasHdhr { get { return !string.IsNullOrEmpty(data.Hdhr.DeviceId); } }

        private Reply HdhrCloudDiscover()
        {
            if (!HasHdhr) return Json(new JArray());
            return Json(new JArray(new JObject
            {
                ["DeviceID"] = data.Hdhr.DeviceId,
                ["LocalIP"] = "127.0.0.1",
                ["BaseURL"] = BaseUrl,
                ["DiscoverURL"] = BaseUrl + "/discover.json",
                ["LineupURL"] = BaseUrl + "/lineup.json",
            }));
        }

        private Reply HdhrDiscover()
        {
            if (!HasHdhr) return NotFound;
            var h = data.Hdhr;
            return Json(new JObject
            {
                ["FriendlyName"] = h.FriendlyName ?? "HDHomeRun",
                ["ModelNumber"] = h.ModelNumber ?? string.Empty,
                ["FirmwareName"] = h.FirmwareName ?? string.Empty,
                ["FirmwareVersion"] = h.FirmwareVersion ?? string.Empty,
                ["DeviceID"] = h.DeviceId,
                ["DeviceAuth"] = h.DeviceAuth ?? string.Empty,
                ["BaseURL"] = BaseUrl,
                ["LineupURL"] = BaseUrl + "/lineup.json",
                ["TunerCount"] = h.TunerCount,
            });
        }

        private Reply HdhrLineup()
        {
            if (!HasHdhr) return NotFound;
            return Json(new JArray(data.Hdhr.Channels.Select(c => new JObject
            {
                ["GuideNumber"] = c.GuideNumber ?? string.Empty,
                ["GuideName"] = c.GuideName ?? string.Empty,
                ["URL"] = BaseUrl + "/auto/v" + Uri.EscapeDataString(c.GuideNumber ?? string.Empty),
                ["HD"] = c.HD,
                ["Favorite"] = c.Favorite,
            })));
        }

        private Reply HdhrTune(string segment)
        {
            if (!HasHdhr || !segment.StartsWith("v")) return NotFound;
            string number = segment.Substring(1);
            // TunerCount is only reported in discover.json and never enforced, so any number of
            // streams can be open at once. A real tuner refuses a new stream once all its tuners
            // are in use.
            return data.Hdhr.Channels.Any(c => c.GuideNumber == number) ? MediaReply : NotFound;
        }

        private Reply HdhrGuide(System.Collections.Specialized.NameValueCollection q)
        {
            if (!HasHdhr || string.IsNullOrEmpty(data.Hdhr.DeviceAuth) || q["DeviceAuth"] != data.Hdhr.DeviceAuth)
                return Json(new JArray(), 401);

            DateTime from = UtcNow();
            long startEpoch;
            if (long.TryParse(q["Start"], NumberStyles.None, Inv, out startEpoch) && startEpoch > 0)
                from = UnixEpoch.AddSeconds(startEpoch);
            DateTime to = from.AddHours(24);

            return Json(new JArray(data.Hdhr.Channels.Select(c =>
            {
                var o = new JObject
                {
                    ["GuideNumber"] = c.GuideNumber ?? string.Empty,
                    ["GuideName"] = c.GuideName ?? string.Empty,
                };
                if (!string.IsNullOrEmpty(c.ImageUrl)) o["ImageURL"] = c.ImageUrl;
                o["Guide"] = new JArray(Occurrences(c.Schedule ?? new List<ScheduleEntry>(), e => e, from, to).Select(occ =>
                {
                    var e = occ.Value;
                    var g = new JObject
                    {
                        ["StartTime"] = ToEpoch(occ.Key),
                        ["EndTime"] = ToEpoch(occ.Key.AddMinutes(e.Minutes)),
                        ["Title"] = e.Title ?? string.Empty,
                    };
                    if (!string.IsNullOrEmpty(e.EpisodeTitle)) g["EpisodeTitle"] = e.EpisodeTitle;
                    if (!string.IsNullOrEmpty(e.Description)) g["Synopsis"] = e.Description;
                    string image = !string.IsNullOrEmpty(e.ImageUrl) ? e.ImageUrl : c.ImageUrl;
                    if (!string.IsNullOrEmpty(image)) g["ImageURL"] = image;
                    DateTime aired;
                    if (!string.IsNullOrEmpty(e.OriginalAirdate) &&
                        DateTime.TryParseExact(e.OriginalAirdate, "yyyy-MM-dd", Inv, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out aired))
                        g["OriginalAirdate"] = ToEpoch(aired);
                    if (!string.IsNullOrEmpty(e.SeriesId)) g["SeriesID"] = e.SeriesId;
                    g["Filter"] = new JArray((e.Filter ?? new List<string>()).Cast<object>().ToArray());
                    return g;
                }));
                return o;
            })));
        }
    }
}

/*
 * Runs the subscription check over five numbered provider slots. CheckAllAccounts reads Settings
 * and, for each slot that is active, flagged xcm3u and not stamped today, calls CheckAccount; when
 * that returns true it saves the current time as that slot's stamp. CheckAccount builds the
 * player_api.php query from the slot's URL and credentials, deserializes the JSON answer into
 * provider_info and gathers one warning text from the status and the expiry epoch. Slots are
 * handled one after another on the calling thread, and each waits on its own synchronous request.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace wInPTV
{
    /// <summary>
    /// Once a day per provider, asks each active Xtream Codes provider for its account state and
    /// warns when the account is not active or is about to expire.
    /// </summary>
    public class CheckAccounts
    {
        const MessageBoxOptions TopMostOption = (MessageBoxOptions)0x40000;

        /// <summary>
        /// An expiry date this many days away or closer gets a warning.
        /// </summary>
        private const int warningDays = 7;

        public void CheckAllAccounts()
        {
            Settings settings = new Settings();
            // With checkSubs off, nothing is requested and no stamp changes.
            if (!settings.checkSubs) return;

            // The && chain stops early, so no request is made for an inactive or non-Xtream slot
            // or one already stamped today. For example, a stamp from 23:59 yesterday has a Date
            // other than Today, so the slot is checked again after midnight.
            if (settings.active1 && settings.xcm3u1 && settings.subLastChecked1.Date != DateTime.Today
                && CheckAccount(settings.name1, settings.vodUrl1, settings.user1, settings.pass1))
            {
                // Only subLastChecked1 is set on this fresh instance before saving; the stamp is
                // written only after CheckAccount returned true.
                Settings saveSettings = new Settings();
                saveSettings.subLastChecked1 = DateTime.Now;
                saveSettings.SaveSettings();
            }
            if (settings.active2 && settings.xcm3u2 && settings.subLastChecked2.Date != DateTime.Today
                && CheckAccount(settings.name2, settings.vodUrl2, settings.user2, settings.pass2))
            {
                Settings saveSettings = new Settings();
                saveSettings.subLastChecked2 = DateTime.Now;
                saveSettings.SaveSettings();
            }
            if (settings.active3 && settings.xcm3u3 && settings.subLastChecked3.Date != DateTime.Today
                && CheckAccount(settings.name3, settings.vodUrl3, settings.user3, settings.pass3))
            {
                Settings saveSettings = new Settings();
                saveSettings.subLastChecked3 = DateTime.Now;
                saveSettings.SaveSettings();
            }
            if (settings.active4 && settings.xcm3u4 && settings.subLastChecked4.Date != DateTime.Today
                && CheckAccount(settings.name4, settings.vodUrl4, settings.user4, settings.pass4))
            {
                Settings saveSettings = new Settings();
                saveSettings.subLastChecked4 = DateTime.Now;
                saveSettings.SaveSettings();
            }
            if (settings.active5 && settings.xcm3u5 && settings.subLastChecked5.Date != DateTime.Today
                && CheckAccount(settings.name5, settings.vodUrl5, settings.user5, settings.pass5))
            {
                Settings saveSettings = new Settings();
                saveSettings.subLastChecked5 = DateTime.Now;
                saveSettings.SaveSettings();
            }
        }

        /// <summary>
        /// Returns true when the provider answered, whether or not a warning was shown, so the
        /// caller records the check; a slot without URL or credentials, or a failed request, gives
        /// false and is tried again on the next start.
        /// </summary>
        private bool CheckAccount(string providerName, string url, string user, string pass)
        {
            if (string.IsNullOrEmpty(url) || string.IsNullOrEmpty(user) || string.IsNullOrEmpty(pass)) return false;

            string accountUrl = url + "/player_api.php?username=" + user + "&password=" + pass;
            provider_info info = null;

            // Unlimited accounts send "exp_date": null; ignoring nulls leaves ExpirationDateEpoc 0.
            var jsonSettings = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                MissingMemberHandling = MissingMemberHandling.Ignore
            };

            try
            {
                // A failed connection or an error response throws here and is handled by the catch
                // below.
                var webResult = WebRequest.Create(accountUrl).GetResponse().GetResponseStream();
                using (var sr = new StreamReader(webResult))
                {
                    // With MissingMemberHandling.Ignore, extra fields in the answer are skipped
                    // instead of failing the parse.
                    info = JsonConvert.DeserializeObject<provider_info>(sr.ReadToEnd(), jsonSettings);
                }
            }
            catch (Exception e)
            {
                MessageBoxEx.Show("Problem trying to check the account for " + providerName + Environment.NewLine
                    + "Exception: " + e.Message,
                    "wInPTV Exception", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, TopMostOption, 5000);
                // No stamp is saved for this slot, so the next CheckAllAccounts call asks the
                // provider again.
                return false;
            }

            // An empty body or an answer without user info leaves status null, which is reported
            // as "unknown" below.
            user_info userInfo = (info == null) ? null : info.uinfo;
            string status = (userInfo == null) ? null : userInfo.Status;
            string warning = string.Empty;

            // The comparison is ordinal and case-sensitive, so a status such as "active" in lower
            // case also produces a warning.
            if (status != "Active")
            {
                warning += "The account status is " + (string.IsNullOrEmpty(status) ? "unknown" : status) + "." + Environment.NewLine;
            }
            // 0 means no expiry date.
            if (userInfo != null && userInfo.ExpirationDateEpoc > 0)
            {
                // The epoch seconds are turned into local time before being compared with
                // DateTime.Now.
                DateTime expires = DateTimeOffset.FromUnixTimeSeconds(userInfo.ExpirationDateEpoc).LocalDateTime;
                // An expiry at exactly the current moment counts as expired. One 3 days ahead
                // falls into the else branch, and one 10 days ahead adds no text.
                if (expires <= DateTime.Now)
                {
                    warning += "The subscription expired on " + expires.ToString("g") + "." + Environment.NewLine;
                }
                else if (expires <= DateTime.Now.AddDays(warningDays))
                {
                    warning += "The subscription expires on " + expires.ToString("g") + "." + Environment.NewLine;
                }
            }

            // An empty warning means the account is active and more than warningDays from expiry,
            // or has no expiry, so no prompt is shown.
            if (!string.IsNullOrEmpty(warning))
            {
                MessageBoxEx.Show("Provider " + providerName + ":" + Environment.NewLine + warning + "This prompt will auto close within 15 seconds.",
                    "wInPTV Subscription", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, TopMostOption, 15000);
            }
            // True is returned even when a warning was shown, so a warned slot is not prompted
            // again the same day.
            return true;
        }
    }
}

/*
 * Wraps a device-activation and program-guide REST service. GetActivationCode makes a random GUID
 * id and asks the server for a code tied to it. The id and the code must then go to
 * CheckActivationStatus, which yields an access token once the status is "activated". That token
 * is sent as a bearer header by GetLineups, GetAiringInfo and GetProgramDetail. Each call builds a
 * new RestClient from the Settings base URL, sends the same fixed User-Agent, counts only HTTP 200
 * as success and deserializes the body with Json.NET; no state is kept between calls.
 */
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Net;
using System.Windows.Forms;

namespace wInPTV
{
    public static class LocalBTV
    {
        /// <summary>
        /// Passed as the options argument of both MessageBoxEx.Show calls in this class.
        /// </summary>
        private const System.Windows.Forms.MessageBoxOptions TopMostMessageBox = (System.Windows.Forms.MessageBoxOptions)0x40000;

        /// <summary>
        /// Both out values are set before the request is sent, so on a non-200 reply myId still
        /// holds the new GUID and activationCode is empty, and a message box shows the status code
        /// and RestSharp's error message.
        /// </summary>
        public static bool GetActivationCode(out string myId, out string activationCode)
        {
            bool result = false;

            var client = new RestClient(new Settings().localBtvUrl);
            var request = new RestRequest("v2/devices/create_code", Method.Post);
            request.AddHeader("User-Agent", "Dalvik/2.1.0 (Linux; U; Android 5.1.1; AFTT Build/LVY48F)");

            // A fresh GUID is made on each call, so a code from an earlier call belongs to a
            // different id.
            myId = Guid.NewGuid().ToString();
            activationCode = string.Empty;

            var body = new { id = myId, device_id = "AFTT" };

            request.AddJsonBody(body);

            var response = client.Execute(request);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var activateResponse = JsonConvert.DeserializeObject<ActivateResponse>(response.Content);
                result = true;
                activationCode = activateResponse.ActivationCode;
            }
            else
            {
                System.Windows.Forms.MessageBoxEx.Show("Problem trying to get LocalBTV Id and activation code." + Environment.NewLine + response.StatusCode.ToString() + Environment.NewLine + response.ErrorMessage, "wInPTV Exception", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1, TopMostMessageBox, 3000U);
            }
            return result;
        }

        /// <summary>
        /// Returns true only when the reply is 200 and its status equals "activated" exactly,
        /// compared case-sensitively. Any other status or HTTP code gives false and an empty token,
        /// and unlike GetActivationCode and GetLineups it shows no message box.
        /// </summary>
        public static bool CheckActivationStatus(string myId, string activationCode, out string token)
        {
            var client = new RestClient(new Settings().localBtvUrl);
            var request = new RestRequest("v2/devices/check_code", Method.Get);
            request.AddQueryParameter("code", activationCode);
            request.AddQueryParameter("id", myId);
            request.AddHeader("User-Agent", "Dalvik/2.1.0 (Linux; U; Android 5.1.1; AFTT Build/LVY48F)");

            var response = client.Execute(request);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var authResponse = JsonConvert.DeserializeObject<AuthResponse>(response.Content);
                if (authResponse.Status == "activated")
                {
                    token = authResponse.AccessToken;
                    return true;
                }
                else
                {
                    token = string.Empty;
                    return false;
                }
            }
            else
            {
                token = string.Empty;
                return false;
            }
        }

        /// <summary>
        /// A null or empty token returns false at once, with no request and no message. A non-200
        /// reply shows a message box and returns false with lineupRoot still null.
        /// </summary>
        public static bool GetLineups(string token, out LineupRoot lineupRoot)
        {
            lineupRoot = null;
            if (string.IsNullOrEmpty(token))
            {
                return false;
            }

            var client = new RestClient(new Settings().localBtvUrl);
            var request = new RestRequest("v2/lineups", Method.Get);
            request.AddHeader("Authorization", "Bearer " + token);
            request.AddHeader("User-Agent", "Dalvik/2.1.0 (Linux; U; Android 5.1.1; AFTT Build/LVY48F)");

            var response = client.Execute(request);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                lineupRoot = JsonConvert.DeserializeObject<LineupRoot>(response.Content);
                return true;
            }
            else
            {
                System.Windows.Forms.MessageBoxEx.Show("Problem trying to get LocalBTV Id lineup." + Environment.NewLine + response.StatusCode.ToString() + Environment.NewLine + response.ErrorMessage, "wInPTV Exception", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1, TopMostMessageBox, 3000U);
                return false;
            }
        }

        /// <summary>
        /// The token is sent as given, with no empty check. A non-200 reply sets airingRoot to null
        /// and shows nothing.
        /// </summary>
        public static bool GetAiringInfo(int channelId, string token, out AiringRoot airingRoot)
        {
            var client = new RestClient(new Settings().localBtvUrl);
            var request = new RestRequest("v3/airings", Method.Get);
            // Channel ids are zero-padded to four digits, so 42 becomes "0042" and 12345 stays
            // "12345". The window starts now, in UTC.
            request.AddQueryParameter("channels", channelId.ToString("D4"));
            // The "s" format gives yyyy-MM-ddTHH:mm:ss with no zone suffix, so the appended Z is
            // what marks the value as UTC.
            request.AddQueryParameter("start", DateTime.UtcNow.ToString("s") + "Z");
            request.AddQueryParameter("duration", "480");
            request.AddHeader("Authorization", "Bearer " + token);
            request.AddHeader("User-Agent", "Dalvik/2.1.0 (Linux; U; Android 5.1.1; AFTT Build/LVY48F)");

            var response = client.Execute(request);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                airingRoot = JsonConvert.DeserializeObject<AiringRoot>(response.Content);
                return true;
            }
            else
            {
                airingRoot = null;
                return false;
            }
        }

        /// <summary>
        /// programId becomes the last path segment, so an id of abc requests v3/airings/abc. The
        /// global:: prefix is needed because the class LocalBTV in wInPTV hides the LocalBTV
        /// namespace that holds ProgramDetailRoot.
        /// </summary>
        public static bool GetProgramDetail(string programId, string token, out global::LocalBTV.ProgramDetailRoot programDetail)
        {
            var client = new RestClient(new Settings().localBtvUrl);
            var request = new RestRequest("v3/airings/" + programId, Method.Get);
            request.AddHeader("Authorization", "Bearer " + token);
            request.AddHeader("User-Agent", "Dalvik/2.1.0 (Linux; U; Android 5.1.1; AFTT Build/LVY48F)");

            var response = client.Execute(request);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                programDetail = JsonConvert.DeserializeObject<global::LocalBTV.ProgramDetailRoot>(response.Content);
                return true;
            }
            else
            {
                programDetail = null;
                return false;
            }
        }
    }

    /// <summary>
    /// Holds the create_code reply body. GetActivationCode reads only ActivationCode and does not
    /// look at Status.
    /// </summary>
    public class ActivateResponse
    {
        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("activation_code")]
        public string ActivationCode { get; set; }
    }

    /// <summary>
    /// Holds the check_code reply body. Status is compared with "activated", and AccessToken
    /// becomes the bearer token that the later calls send.
    /// </summary>
    public class AuthResponse
    {
        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("access_token")]
        public string AccessToken { get; set; }
    }
}

/*
 * Holds the app-wide state after sign-in and the back end's address. UserDetails keeps the profile
 * in static properties filled by name from the sign-in answer, and LookupData keeps the lookup
 * lists. Settings gives the base URL that ApiClient and SAMLAdapter build on. SAMLAdapter posts
 * the sign-on form over ApiClient's shared HttpClient and picks the SAMLResponse out of the
 * returned page; AuthService.SignInAsync sends that answer to auth/login before Fill and LoadAsync
 * run.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using BraveRel.Core.Services;
using Newtonsoft.Json.Linq;

namespace BraveRel.Core.Classes
{
    // The signed-in user, filled from the back end's profile (same field names).
    public static class UserDetails
    {
        public static string SAMLUserData { get; set; }
        public static string DeviceToken { get; set; }
        public static string userName { get; set; }
        public static string firstName { get; set; }
        public static string lastName { get; set; }
        public static string fullName { get; set; }
        public static string role { get; set; }
        public static string department { get; set; }
        public static bool isAdmin { get; set; }
        public static string email { get; set; }
        public static string phone { get; set; }
        public static string slid { get; set; }
        public static string workLocation { get; set; }
        public static string siteCode { get; set; }
        public static string supervisorFirstName { get; set; }
        public static string supervisorLastName { get; set; }
        public static string address { get; set; }
        public static string city { get; set; }
        public static string state { get; set; }

        /// <summary>
        /// Yields every public static property except the device token and the SAML answer, so Fill
        /// and Clear touch only the profile fields.
        /// </summary>
        static IEnumerable<PropertyInfo> Profile()
        {
            foreach (var p in typeof(UserDetails).GetProperties(BindingFlags.Public | BindingFlags.Static))
                if (p.Name != nameof(DeviceToken) && p.Name != nameof(SAMLUserData))
                    yield return p;
        }

        public static void Fill(JObject profile)
        {
            // Matching ignores case, so a JSON key "IsAdmin" fills isAdmin. Keys that are missing,
            // null, objects or arrays leave the property as it was rather than clearing it.
            foreach (var p in Profile())
                if (profile.GetValue(p.Name, StringComparison.OrdinalIgnoreCase) is JValue v && v.Type != JTokenType.Null)
                    p.SetValue(null, v.ToObject(p.PropertyType));
        }

        // The device token belongs to the device and stays.
        public static void Clear()
        {
            SAMLUserData = null;
            // isAdmin, the only bool, goes back to false; every other profile field goes to null.
            foreach (var p in Profile())
                p.SetValue(null, p.PropertyType == typeof(bool) ? (object)false : null);
        }
    }

    public static class Settings
    {
        public static string BaseUrl
        {
            get
            {
                var url = Environment.GetEnvironmentVariable("BRAVEREL_API_URL");
                // A blank or unset variable falls back to the local default. The trailing slash is
                // added because callers append relative paths, so a value ending in "api" becomes
                // "api/" and "feeds" lands under it.
                url = string.IsNullOrWhiteSpace(url) ? "http://127.0.0.1:5080/api/" : url.Trim();
                return url.EndsWith("/") ? url : url + "/";
            }
        }

        /// <summary>
        /// new Uri throws when the variable holds no absolute URI.
        /// </summary>
        public static string InternetConnectivityHostName => new Uri(BaseUrl).Host;
    }

    // Lookup lists from GET lookups (name -> array), loaded once after sign-in; read with Get<T>("districts").
    public static class LookupData
    {
        static JObject lists = new JObject();

        /// <summary>
        /// Each call deserializes a new list; a missing name, or a value that is not an array,
        /// gives an empty list.
        /// </summary>
        public static List<T> Get<T>(string name) => lists[name] is JArray a ? a.ToObject<List<T>>() : new List<T>();

        public static async Task<bool> LoadAsync(ApiClient api)
        {
            var loaded = await api.GetAsync<JObject>("lookups");
            // A failed call keeps the lists already loaded and reports false.
            if (loaded != null)
                lists = loaded;
            return loaded != null;
        }

        public static void Clear() => lists = new JObject();
    }

    // Signs in on the single sign-on form without the web view and returns its SAMLResponse (null when refused).
    public static class SAMLAdapter
    {
        public const string RedirectUri = "https://portal.example/corpsecuritymobileapp/";

        public static async Task<string> GetTheSAMLREsponse(string user, string password)
        {
            // The leading slash makes the path resolve from the host root, so any path in BaseUrl
            // is not kept.
            var url = new Uri(new Uri(Settings.BaseUrl), "/oauth2/authorize?response_type=token&redirect_uri=" + Uri.EscapeDataString(RedirectUri));
            var form = new FormUrlEncodedContent(new Dictionary<string, string> { ["userNameInput"] = user, ["passwordInput"] = password });
            try
            {
                using (var response = await ApiClient.Http.PostAsync(url, form))
                {
                    // A page without that hidden field gives null, as does a network failure
                    // caught below.
                    var match = Regex.Match(await response.Content.ReadAsStringAsync(), "name=\"SAMLResponse\" value=\"([^\"]+)\"");
                    return match.Success ? match.Groups[1].Value : null;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}

/*
 * Every back-end call goes through SendAsync. It checks connectivity, shows the shared progress
 * overlay and sends JSON to BaseUrl plus the path, and it turns any failure into a dialog and a
 * default result. Dialog routes messages to the registered IDialogProvider, or to the console when
 * none is registered.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using BraveRel.Contracts.Native;
using BraveRel.Core.Classes;
using BraveRel.Core.Helpers.Service;
using MvvmCross.Platform;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BraveRel.Core.Services
{
    // The one client for the back end (Settings.BaseUrl). A failure is told to the user and answers null (default), never throws.
    public class ApiClient
    {
        /// <summary>
        /// Shared by all instances and by SAMLAdapter; a call taking over 30 seconds fails with an
        /// exception that lands in the catch below.
        /// </summary>
        internal static readonly HttpClient Http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        int busy;

        public Task<T> GetAsync<T>(string path) => SendAsync<T>(HttpMethod.Get, path, null);

        /// <summary>
        /// A null body is sent as {}, so every POST carries a JSON object.
        /// </summary>
        public Task<T> PostAsync<T>(string path, object body) => SendAsync<T>(HttpMethod.Post, path, body ?? new object());

        async Task<T> SendAsync<T>(HttpMethod method, string path, object body)
        {
            // The check is skipped when no connectivity service is registered.
            if (Mvx.TryResolve(out IInternetConnectivity net) && !net.IsConnected())
            {
                Dialog.Show("The server cannot be reached. Check your connection and try again.");
                return default(T);
            }
            // Raised before the try and lowered in the finally, so the overlay count stays
            // balanced on every path, including exceptions.
            Progress(1);
            try
            {
                var request = new HttpRequestMessage(method, Settings.BaseUrl + path);
                if (body != null)
                    request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
                using (var response = await Http.SendAsync(request))
                {
                    var text = await response.Content.ReadAsStringAsync();
                    if (response.IsSuccessStatusCode)
                        return JsonConvert.DeserializeObject<T>(text);
                    // An error body such as {"message":"..."} supplies the text; otherwise a 404
                    // shows as "The server answered 404 Not Found."
                    Dialog.Show(MessageIn(text) ?? $"The server answered {(int)response.StatusCode} {response.ReasonPhrase}.");
                }
            }
            catch (Exception e)
            {
                // This also catches a success body that does not deserialize to T.
                Dialog.Show("The request failed: " + e.Message);
            }
            finally
            {
                Progress(-1);
            }
            return default(T);
        }

        static string MessageIn(string text)
        {
            try
            {
                // A JSON array or scalar gives null through the as cast, and text that is not JSON
                // throws a JsonException that is caught below.
                return (JToken.Parse(text) as JObject)?["message"]?.ToString();
            }
            catch (JsonException)
            {
                return null;
            }
        }

        // One progress overlay for any number of calls at once.
        void Progress(int step)
        {
            busy += step;
            // The overlay shows only on the step from 0 to 1 and hides only on the step from 1 to
            // 0. With two overlapping calls the count goes 1, 2, 1, 0, so it shows once and hides
            // once.
            if ((step > 0 ? busy == 1 : busy == 0) && Mvx.TryResolve(out IDialogProvider dialogs))
            {
                if (step > 0)
                    dialogs.ShowProgressDialog();
                else
                    dialogs.HideProgressDialog();
            }
        }
    }
}

namespace BraveRel.Core.Helpers.Service
{
    public interface IDialogProvider
    {
        void ShowMessage(string title, string message, string dismissButtonTitle, Action dismissed);
        void ShowProgressDialog();
        void HideProgressDialog();
    }

    public static class Dialog
    {
        public const string Title = "Corporate Security";

        public static void Show(string message, Action dismissed = null)
        {
            if (Mvx.TryResolve(out IDialogProvider dialogs))
                dialogs.ShowMessage(Title, message, "OK", dismissed);
            else
                Console.WriteLine(message);
        }
    }
}

/*
 * Signs in and out over the shared static state. Sign-in needs both the profile from auth/login
 * and the lookup lists before UserDetails is filled. Sign-out clears the profile, the lookups, the
 * unread feeds and the stored credentials.
 */
using System.Threading.Tasks;
using BraveRel.Contracts.Model.Feeds;
using BraveRel.Core.Classes;
using BraveRel.Core.Helpers.Service;
using BraveRel.Core.Services;
using MvvmCross.Platform;
using Newtonsoft.Json.Linq;

namespace BraveRel.Core.Security
{
    public interface ICredentialsService
    {
        void Protect(string key, string value);
        void Remove(string key);
    }

    public static class AuthService
    {
        // The keys the sign-in screen keeps in the keychain (WebNavigationDelegate, LoginViewController).
        public static readonly string[] CredentialKeys = { "UName", "UPass", "Upass", "SAMLDATA" };

        // Sends the single sign-on answer to the back end; on success the profile fills UserDetails and the lookups are loaded.
        public static async Task<bool> SignInAsync(ApiClient api, string samlResponse, string deviceToken)
        {
            if (string.IsNullOrEmpty(samlResponse))
            {
                Dialog.Show("Sign-in did not complete. Please sign in again.");
                return false;
            }
            var profile = await api.PostAsync<JObject>("auth/login", new { samlResponse, deviceToken });
            // If the lookups fail, the profile is dropped and UserDetails is left untouched;
            // ApiClient has already told the user why.
            if (profile == null || !await LookupData.LoadAsync(api))
                return false;
            UserDetails.Fill(profile);
            UserDetails.SAMLUserData = samlResponse;
            return true;
        }

        public static void SignOut()
        {
            UserDetails.Clear();
            LookupData.Clear();
            NotificationFeedsDataModel.UnReadFeedsNotificationsList = null;
            // Credentials are removed only when the platform registered a credentials service; the
            // device token is kept.
            if (Mvx.TryResolve(out ICredentialsService credentials))
                foreach (var key in CredentialKeys)
                    credentials.Remove(key);
        }
    }
}

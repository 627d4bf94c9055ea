/*
 * Stores string values per key in the keychain as generic-password items whose service is the
 * app's bundle identifier. NSUserDefaults serves as a second, plain store. Unprotect reads the
 * keychain first and, on a miss, moves any NSUserDefaults value into the keychain through Protect,
 * which also deletes the defaults copy. PortectList writes a JSON list only to NSUserDefaults.
 */
using Foundation;
using Security;
using BraveRel.API.Response.HR4U;
using BraveRel.Core.Security;

namespace BraveRel.iOS.Security
{
    public class CredentialsService : ICredentialsService
    {
        public void PortectList(string key, System.Collections.Generic.List<DirectReport> value)
        {
            var ud = NSUserDefaults.StandardUserDefaults;
            ud.SetString(key, Newtonsoft.Json.JsonConvert.SerializeObject(value));
        }

        public void Protect(string key, string value)
        {
            // Any existing item is removed first so that the Add below does not meet a duplicate;
            // the result of the removal is ignored, so a missing item is fine.
            SecKeyChain.Remove(this.ExistingRecordForKey(key));
            // A null value leaves the key with no keychain item at all.
            if (value != null)
            {
                var status = SecKeyChain.Add(this.CreateRecordForNewKeyValue(key, value));
                if (status != SecStatusCode.Success)
                {
                    throw new System.Exception(string.Format("Error adding record: {0}", status));
                }
            }
            // Runs even for a null value, so after this call the key exists in neither store
            // unless the Add succeeded.
            NSUserDefaults.StandardUserDefaults.RemoveObject(key);
        }

        public string Unprotect(string key)
        {
            SecStatusCode resultCode;
            var record = SecKeyChain.QueryAsRecord(this.ExistingRecordForKey(key), out resultCode);
            if (resultCode == SecStatusCode.Success)
                return NSString.FromData(record.ValueData, NSStringEncoding.UTF8);

            var ud = NSUserDefaults.StandardUserDefaults;
            string val = ud.StringForKey(key);
            if (val != null)
            {
                // Moves the plain value into the keychain and deletes it from NSUserDefaults, so
                // the next call finds it in the keychain.
                this.Protect(key, val);
            }
            return val;
        }

        private SecRecord CreateRecordForNewKeyValue(string key, string value)
        {
            return new SecRecord(SecKind.GenericPassword)
            {
                Account = key,
                Service = NSBundle.MainBundle.BundleIdentifier,
                Label = key,
                ValueData = NSData.FromString(value, NSStringEncoding.UTF8)
            };
        }

        /// <summary>
        /// Has no ValueData, so it matches by account, service and label, and serves as both the
        /// query and the delete target.
        /// </summary>
        private SecRecord ExistingRecordForKey(string key)
        {
            return new SecRecord(SecKind.GenericPassword)
            {
                Account = key,
                Service = NSBundle.MainBundle.BundleIdentifier,
                Label = key
            };
        }

        public void Remove(string key)
        {
            SecKeyChain.Remove(this.ExistingRecordForKey(key));
            NSUserDefaults.StandardUserDefaults.RemoveObject(key);
        }

        /// <summary>
        /// Unlike the silent removals above, any non-success status here, including an item that
        /// does not exist, throws.
        /// </summary>
        private bool RemoveRecord(SecRecord record)
        {
            var error = SecKeyChain.Remove(record);
            if (error != SecStatusCode.Success)
            {
                throw new System.Exception(string.Format("Error removing record: {0}", error));
            }
            return true;
        }

        /// <summary>
        /// Returns an empty string rather than null on a miss and, unlike Unprotect, never falls
        /// back to NSUserDefaults.
        /// </summary>
        public string ValueForKey(string key)
        {
            var existingRecord = this.ExistingRecordForKey(key);
            SecStatusCode resultCode;
            var record = SecKeyChain.QueryAsRecord(existingRecord, out resultCode);
            if (resultCode == SecStatusCode.Success)
                return NSString.FromData(record.ValueData, NSStringEncoding.UTF8);
            else
                return string.Empty;
        }
    }
}

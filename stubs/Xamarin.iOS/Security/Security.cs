// Stand-in for the Security framework's keychain (Xamarin.iOS): generic-password records kept in memory for the run.
using System.Collections.Generic;
using System.Linq;
using Foundation;

namespace Security
{
    public enum SecKind { GenericPassword }

    public enum SecStatusCode { Success = 0, Param = -50, DuplicateItem = -25299, ItemNotFound = -25300 }

    public class SecRecord
    {
        public SecRecord(SecKind kind) { Kind = kind; }
        public SecKind Kind { get; }
        public string Account { get; set; }
        public string Service { get; set; }
        public string Label { get; set; }
        public NSData ValueData { get; set; }

        internal SecRecord Copy() => new SecRecord(Kind) { Account = Account, Service = Service, Label = Label, ValueData = ValueData };
        // A query matches a stored record on every attribute the query sets.
        internal bool Matches(SecRecord r) => r.Kind == Kind && (Account == null || Account == r.Account) && (Service == null || Service == r.Service) && (Label == null || Label == r.Label);
    }

    public static class SecKeyChain
    {
        static readonly List<SecRecord> items = new List<SecRecord>();

        public static SecStatusCode Add(SecRecord record)
        {
            // A null argument gives Param here and in Remove and QueryAsRecord. Xamarin.iOS throws
            // ArgumentNullException instead.
            if (record == null) return SecStatusCode.Param;
            lock (items)
            {
                if (items.Any(r => r.Kind == record.Kind && r.Account == record.Account && r.Service == record.Service)) return SecStatusCode.DuplicateItem;
                items.Add(record.Copy());
            }
            return SecStatusCode.Success;
        }

        public static SecStatusCode Remove(SecRecord query)
        {
            if (query == null) return SecStatusCode.Param;
            lock (items) return items.RemoveAll(query.Matches) > 0 ? SecStatusCode.Success : SecStatusCode.ItemNotFound;
        }

        public static SecRecord QueryAsRecord(SecRecord query, out SecStatusCode result)
        {
            SecRecord found;
            lock (items) found = query == null ? null : items.FirstOrDefault(query.Matches);
            result = query == null ? SecStatusCode.Param : found == null ? SecStatusCode.ItemNotFound : SecStatusCode.Success;
            return found?.Copy();
        }
    }
}

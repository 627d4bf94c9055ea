/*
 * A location an admin can address a feed to, from the lookups.
 */
namespace BraveRel.Contracts.Model
{
    public class LocationsForNotifications
    {
        public int locationid { get; set; }
        public string locationName { get; set; }
    }
}

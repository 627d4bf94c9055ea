// Stand-in for the Geolocator plugin (Plugin.Geolocator): the device position is IOS_LOCATION="lat,lon".
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Geolocator.Abstractions;

namespace Plugin.Geolocator
{
    public static class CrossGeolocator
    {
        public static IGeolocator Current { get; } = new Geolocator();
    }

    class Geolocator : IGeolocator
    {
        /// <summary>
        /// The timeout and includeHeading arguments are ignored in this stub, unlike the plugin,
        /// which applies both when it asks the device for a fix.
        /// </summary>
        public Task<Position> GetPositionAsync(TimeSpan? timeout = null, CancellationToken? token = null, bool includeHeading = false)
        {
            token?.ThrowIfCancellationRequested();
            var p = Read();
            return p != null ? Task.FromResult(p) : Task.FromException<Position>(new GeolocationException("Location unavailable: IOS_LOCATION is not set to \"lat,lon\"."));
        }

        static Position Read()
        {
            var parts = (Environment.GetEnvironmentVariable("IOS_LOCATION") ?? "").Split(',');
            if (parts.Length == 2 && double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var lat)
                && double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var lon))
                return new Position { Latitude = lat, Longitude = lon };
            return null;
        }
    }
}

namespace Plugin.Geolocator.Abstractions
{
    public interface IGeolocator
    {
        Task<Position> GetPositionAsync(TimeSpan? timeout = null, CancellationToken? token = null, bool includeHeading = false);
    }

    public class Position
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public class GeolocationException : Exception
    {
        public GeolocationException(string message) : base(message) { }
    }
}

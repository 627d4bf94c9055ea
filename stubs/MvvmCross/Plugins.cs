// Stand-in for the MvvmCross 5 Visibility and PictureChooser plugins (shared parts): loaders and the picture task contract.
using System;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using MvvmCross.Platform.Converters;
using MvvmCross.Platform.Plugins;

namespace MvvmCross.Plugins.Visibility
{
    public enum MvxVisibility { Visible, Collapsed }

    // true, non-empty text and non-zero numbers are visible; Inverted swaps.
    public class MvxVisibilityValueConverter : MvxValueConverter
    {
        protected virtual bool Invert => false;
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var on = value is bool b ? b : value is string s ? s.Length > 0 : value is int i ? i != 0 : value != null;
            return on != Invert ? MvxVisibility.Visible : MvxVisibility.Collapsed;
        }
    }

    public class MvxInvertedVisibilityValueConverter : MvxVisibilityValueConverter
    {
        protected override bool Invert => true;
    }

    public class PluginLoader : IMvxPluginLoader
    {
        public void EnsureLoaded()
        {
            MvxValueConverterRegistry.Instance.AddOrOverwrite("Visibility", new MvxVisibilityValueConverter());
            MvxValueConverterRegistry.Instance.AddOrOverwrite("InvertedVisibility", new MvxInvertedVisibilityValueConverter());
            MvxPluginManager.EnsurePlatformPluginsLoaded(typeof(PluginLoader));
        }
    }
}

namespace MvvmCross.Plugins.PictureChooser
{
    public interface IMvxPictureChooserTask
    {
        Task<Stream> ChoosePictureFromLibrary(int maxPixelDimension, int percentQuality);
        Task<Stream> TakePicture(int maxPixelDimension, int percentQuality);
    }

    // The platform plugin (registered by the app's bootstrap) registers the task and the "InMemoryImage" converter.
    public class PluginLoader : IMvxPluginLoader
    {
        public void EnsureLoaded() => MvxPluginManager.EnsurePlatformPluginsLoaded(typeof(PluginLoader));
    }
}

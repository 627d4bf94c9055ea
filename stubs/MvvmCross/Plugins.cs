// Stand-in for the MvvmCross 5 Visibility and PictureChooser plugins (shared parts): loaders and the picture task contract.
using System;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using MvvmCross.Platform.Converters;
using MvvmCross.Platform.Plugins;

namespace MvvmCross.Plugins.Visibility
{
    public class PluginLoader : IMvxPluginLoader
    {
        public void EnsureLoaded() => MvxPluginManager.EnsurePlatformPluginsLoaded(typeof(PluginLoader));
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

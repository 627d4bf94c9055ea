/*
 * Bootstrap action that pairs the MvvmCross PictureChooser loader with its iOS plugin.
 */
using MvvmCross.Platform.Plugins;
using MvvmCross.Plugins.PictureChooser.iOS;

namespace BraveRel.iOS.Bootstrap
{
	public class PictureChooserPluginBootstrap
		: MvxLoaderPluginBootstrapAction<MvvmCross.Plugins.PictureChooser.PluginLoader, MvvmCross.Plugins.PictureChooser.iOS.Plugin>
	{
	}
}

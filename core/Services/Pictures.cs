/*
 * Resolves the PictureChooser task from Mvx, takes a photo or picks one from the library depending
 * on fromCamera, and copies the returned stream into a byte array; a null stream gives null.
 */
using System.IO;
using System.Threading.Tasks;
using MvvmCross.Platform;
using MvvmCross.Plugins.PictureChooser;

namespace BraveRel.Core.Services
{
    // A picture from the camera or the photo library (PictureChooser plugin): its bytes, or null when cancelled.
    public static class Pictures
    {
        public static async Task<byte[]> TakeAsync(bool fromCamera, int maxPixelDimension = 1024, int percentQuality = 90)
        {
            var chooser = Mvx.Resolve<IMvxPictureChooserTask>();
            using (var stream = fromCamera ? await chooser.TakePicture(maxPixelDimension, percentQuality)
                : await chooser.ChoosePictureFromLibrary(maxPixelDimension, percentQuality))
            {
                if (stream == null)
                    return null;
                // The copy into memory happens inside the using block, so the bytes are kept after
                // the chooser's stream is disposed.
                var bytes = new MemoryStream();
                await stream.CopyToAsync(bytes);
                return bytes.ToArray();
            }
        }
    }
}

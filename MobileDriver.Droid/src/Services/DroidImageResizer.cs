/*
 * Decodes the bytes with SkiaSharp, resamples them with high filter quality and re-encodes them as
 * JPEG at quality 90, disposing every intermediate object.
 */
using NorbeVel.Mobile.Core.Services.Contracts;
using SkiaSharp;

namespace MobileDriver.Droid.Services
{
    /// <summary>
    /// Scales a photo to width by height, as JPEG.
    /// </summary>
    public class DroidImageResizer : IImageResizer
    {
        public byte[] ResizeImage(byte[] imageData, float width, float height)
        {
            using (var original = SKBitmap.Decode(imageData))
            {
                // Sizes are truncated to whole pixels, so 640.9 gives 640, and the aspect ratio is
                // exactly what the caller passes.
                using (var resized = original.Resize(new SKImageInfo((int) width, (int) height), SKFilterQuality.High))
                using (var image = SKImage.FromBitmap(resized))
                using (var data = image.Encode(SKEncodedImageFormat.Jpeg, 90))
                {
                    return data.ToArray();
                }
            }
        }
    }
}

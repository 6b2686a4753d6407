using System;
using NorbeVel.Mobile.Core.Services.Contracts;
using SkiaSharp;

namespace MobileDriver.Droid.Services
{
    /// <summary>
    /// Scales a photo to fit within width by height, keeping its proportions, as JPEG.
    /// </summary>
    public class DroidImageResizer : IImageResizer
    {
        public byte[] ResizeImage(byte[] imageData, float width, float height)
        {
            using (var original = SKBitmap.Decode(imageData))
            {
                var scale = Math.Min(width / original.Width, height / original.Height);
                var size = new SKImageInfo(Math.Max(1, (int) (original.Width * scale)), Math.Max(1, (int) (original.Height * scale)));
                using (var resized = original.Resize(size, SKFilterQuality.High))
                using (var image = SKImage.FromBitmap(resized))
                using (var data = image.Encode(SKEncodedImageFormat.Jpeg, 90))
                {
                    return data.ToArray();
                }
            }
        }
    }
}

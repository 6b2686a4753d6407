// Stands in for SignaturePad.Forms' SignaturePadView (the signature pad control): it keeps the
// strokes drawn on it and renders them to an image with SkiaSharp.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using SkiaSharp;
using Xamarin.Forms;

namespace SignaturePad.Forms
{
    /// <summary>
    /// Only Png exists here; the real SignaturePad.Forms enum also offers Jpeg.
    /// </summary>
    public enum SignatureImageFormat
    {
        Png
    }

    public class SignaturePadView : View
    {
        public static readonly BindableProperty CaptionTextProperty =
            BindableProperty.Create(nameof(CaptionText), typeof(string), typeof(SignaturePadView), string.Empty);

        public static readonly BindableProperty CaptionTextColorProperty =
            BindableProperty.Create(nameof(CaptionTextColor), typeof(Color), typeof(SignaturePadView), Color.Gray);

        public static readonly BindableProperty ClearTextProperty =
            BindableProperty.Create(nameof(ClearText), typeof(string), typeof(SignaturePadView), "clear");

        public static readonly BindableProperty StrokeColorProperty =
            BindableProperty.Create(nameof(StrokeColor), typeof(Color), typeof(SignaturePadView), Color.Black);

        public static readonly BindableProperty StrokeWidthProperty =
            BindableProperty.Create(nameof(StrokeWidth), typeof(float), typeof(SignaturePadView), 2f);

        private readonly List<Point[]> _strokes = new List<Point[]>();

        public string CaptionText
        {
            get => (string)GetValue(CaptionTextProperty);
            set => SetValue(CaptionTextProperty, value);
        }

        public Color CaptionTextColor
        {
            get => (Color)GetValue(CaptionTextColorProperty);
            set => SetValue(CaptionTextColorProperty, value);
        }

        public string ClearText
        {
            get => (string)GetValue(ClearTextProperty);
            set => SetValue(ClearTextProperty, value);
        }

        public Color StrokeColor
        {
            get => (Color)GetValue(StrokeColorProperty);
            set => SetValue(StrokeColorProperty, value);
        }

        public float StrokeWidth
        {
            get => (float)GetValue(StrokeWidthProperty);
            set => SetValue(StrokeWidthProperty, value);
        }

        public IEnumerable<IEnumerable<Point>> Strokes => _strokes;

        public bool IsBlank => _strokes.Count == 0;

        /// <summary>Adds one stroke, as a finger drawn across the pad through these points.</summary>
        public void AddStroke(IEnumerable<Point> points)
        {
            var stroke = points.ToArray();
            if (stroke.Length > 0)
            {
                _strokes.Add(stroke);
            }
        }

        public void Clear() => _strokes.Clear();

        /// <summary>
        /// Draws the strokes on the fill colour; null when the pad is blank. Cropped, the image
        /// covers the strokes only; else the pad's requested size. Without a target size the
        /// aspect ratio is always kept.
        /// </summary>
        public Task<Stream> GetImageStreamAsync(SignatureImageFormat format, Color strokeColor, Color fillColor, bool shouldCrop = true, bool keepAspectRatio = true)
        {
            if (IsBlank)
            {
                return Task.FromResult<Stream>(null);
            }

            var all = _strokes.SelectMany(s => s).ToList();
            var pad = StrokeWidth;
            var left = shouldCrop ? all.Min(p => p.X) - pad : 0;
            var top = shouldCrop ? all.Min(p => p.Y) - pad : 0;
            var right = shouldCrop ? all.Max(p => p.X) + pad : (WidthRequest > 0 ? WidthRequest : all.Max(p => p.X) + pad);
            var bottom = shouldCrop ? all.Max(p => p.Y) + pad : (HeightRequest > 0 ? HeightRequest : all.Max(p => p.Y) + pad);

            var info = new SKImageInfo((int)System.Math.Ceiling(right - left), (int)System.Math.Ceiling(bottom - top));
            using (var surface = SKSurface.Create(info))
            using (var paint = new SKPaint { Color = ToSkia(strokeColor), StrokeWidth = StrokeWidth, IsAntialias = true, Style = SKPaintStyle.Stroke, StrokeCap = SKStrokeCap.Round, StrokeJoin = SKStrokeJoin.Round })
            {
                var canvas = surface.Canvas;
                canvas.Clear(ToSkia(fillColor));
                canvas.Translate((float)-left, (float)-top);
                foreach (var stroke in _strokes)
                {
                    using (var path = new SKPath())
                    {
                        path.MoveTo((float)stroke[0].X, (float)stroke[0].Y);
                        foreach (var p in stroke.Skip(1))
                        {
                            path.LineTo((float)p.X, (float)p.Y);
                        }
                        canvas.DrawPath(path, paint);
                    }
                }

                // The format argument is ignored and the image is always encoded as PNG at quality
                // 100, whereas the real control encodes in the format it is given.
                using (var image = surface.Snapshot())
                using (var data = image.Encode(SKEncodedImageFormat.Png, 100))
                {
                    return Task.FromResult<Stream>(new MemoryStream(data.ToArray()));
                }
            }
        }

        private static SKColor ToSkia(Color color) =>
            new SKColor((byte)(color.R * 255), (byte)(color.G * 255), (byte)(color.B * 255), (byte)(color.A * 255));
    }
}

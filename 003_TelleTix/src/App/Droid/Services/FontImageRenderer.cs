using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Android.Graphics;
using App.Core.Fonts;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Application = Android.App.Application;

[assembly: Dependency(typeof(App.Droid.Services.FontImageRenderer))]

namespace App.Droid.Services
{
    /// <summary>
    /// Draws a font icon's glyph centred on a square bitmap of its size and hands it on as a PNG.
    /// </summary>
    public class FontImageRenderer : IFontImageRenderer
    {
        public Task<Stream> RenderAsync(FontImageSource source, CancellationToken ct)
        {
            var size = (int)Application.Context.ToPixels(source.Size);
            var paint = new Paint
            {
                AntiAlias = true,
                TextSize = size,
                TextAlign = Paint.Align.Center,
                Color = source.Color.ToAndroid()
            };
            paint.SetTypeface(source.FontFamily.ToTypeFace());

            var bitmap = Bitmap.CreateBitmap(size, size, Bitmap.Config.Argb8888);
            var canvas = new Canvas(bitmap);
            var metrics = paint.GetFontMetricsInt();
            // The baseline sits so that the glyph's ascent and descent are centred vertically.
            canvas.DrawText(source.Glyph, size / 2f, (size - metrics.Ascent - metrics.Descent) / 2f, paint);

            var png = new MemoryStream();
            bitmap.Compress(Bitmap.CompressFormat.Png, 100, png);
            bitmap.Recycle();
            png.Position = 0;
            return Task.FromResult<Stream>(png);
        }
    }
}

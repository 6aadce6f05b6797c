// Stands in for the Android host: Android.Graphics (colours, paints, bitmaps, drawables) and
// Android.Text (spannable text, spans, input types). Bitmaps keep their size and pixels; a
// canvas has no surface, so drawing paints nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Runtime;

namespace Android.Graphics
{
	public struct Color
	{
		readonly int _argb;
		public Color(int argb) { _argb = argb; }
		public Color(byte r, byte g, byte b, byte a) { _argb = (a << 24) | (r << 16) | (g << 8) | b; }
		public byte A => (byte)(_argb >> 24);
		public byte R => (byte)(_argb >> 16);
		public byte G => (byte)(_argb >> 8);
		public byte B => (byte)_argb;
		public int ToArgb() => _argb;
		public static Color Transparent => new Color(0);
		public static Color Black => new Color(unchecked((int)0xFF000000));
		public static Color White => new Color(unchecked((int)0xFFFFFFFF));
		public static Color Red => new Color(unchecked((int)0xFFFF0000));
		public static Color Gray => new Color(unchecked((int)0xFF888888));
		public static implicit operator int(Color c) => c._argb;
		public static explicit operator Color(int argb) => new Color(argb);
		public static bool operator ==(Color a, Color b) => a._argb == b._argb;
		public static bool operator !=(Color a, Color b) => a._argb != b._argb;
		public override bool Equals(object obj) => obj is Color c && c._argb == _argb;
		public override int GetHashCode() => _argb;
	}

	public enum TypefaceStyle { Normal = 0, Bold = 1, Italic = 2, BoldItalic = 3 }
	public enum Format { Unknown = 0, Translucent = -3, Transparent = -2, Opaque = -1 }

	public class Typeface : Java.Lang.Object
	{
		Typeface(string family, TypefaceStyle style) { Family = family; Style = style; }
		public string Family { get; }
		public TypefaceStyle Style { get; }
		public static Typeface Default { get; } = new Typeface("sans-serif", TypefaceStyle.Normal);
		public static Typeface Create(string familyName, TypefaceStyle style) => new Typeface(familyName, style);
		public static Typeface Create(Typeface family, TypefaceStyle style) => new Typeface(family?.Family, style);
		public static Typeface CreateFromAsset(Android.Content.Res.AssetManager mgr, string path) => new Typeface(path, TypefaceStyle.Normal);
	}

	public class Rect : Java.Lang.Object
	{
		public Rect() { }
		public Rect(int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
		public int Left { get; set; }
		public int Top { get; set; }
		public int Right { get; set; }
		public int Bottom { get; set; }
		public int Width() => Right - Left;
		public int Height() => Bottom - Top;
		public void Offset(int dx, int dy) { Left += dx; Right += dx; Top += dy; Bottom += dy; }
		public void Set(int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
	}

	public class RectF : Java.Lang.Object
	{
		public RectF(Rect r) { Left = r.Left; Top = r.Top; Right = r.Right; Bottom = r.Bottom; }
		public float Left { get; set; }
		public float Top { get; set; }
		public float Right { get; set; }
		public float Bottom { get; set; }
	}

	public static class PorterDuff
	{
		public enum Mode { Clear = 0, Src = 1, SrcOver = 3, SrcIn = 5, SrcAtop = 9, Multiply = 13 }
	}

	public class ColorFilter : Java.Lang.Object { }

	public class PorterDuffColorFilter : ColorFilter
	{
		public PorterDuffColorFilter(Color color, PorterDuff.Mode mode) { Color = color; Mode = mode; }
		public Color Color { get; }
		public PorterDuff.Mode Mode { get; }
	}

	public class Xfermode : Java.Lang.Object { }

	public class PorterDuffXfermode : Xfermode
	{
		public PorterDuffXfermode(PorterDuff.Mode mode) { Mode = mode; }
		public PorterDuff.Mode Mode { get; }
	}

	/// <summary>Paint settings; text is measured at about half an em per character.</summary>
	public class Paint : Java.Lang.Object
	{
		Style _style = Style.Fill;
		public Paint() { }
		public Paint(Paint other) { Color = other.Color; TextSize = other.TextSize; AntiAlias = other.AntiAlias; _style = other._style; Typeface = other.Typeface; }
		public Color Color { get; set; } = Color.Black;
		public bool AntiAlias { get; set; }
		public float StrokeWidth { get; set; }
		public float TextSize { get; set; } = 12f;
		public Align TextAlign { get; set; } = Align.Left;
		public Typeface Typeface { get; private set; } = Typeface.Default;
		public Xfermode Xfermode { get; private set; }
		public Style GetStyle() => _style;
		public void SetStyle(Style style) => _style = style;
		public Typeface SetTypeface(Typeface typeface) => Typeface = typeface;
		public Xfermode SetXfermode(Xfermode xfermode) => Xfermode = xfermode;
		public float MeasureText(string text) => (text?.Length ?? 0) * TextSize * 0.5f;

		public void GetTextBounds(string text, int start, int end, Rect bounds)
		{
			var n = Math.Max(0, end - start);
			bounds.Set(0, -(int)Math.Ceiling(TextSize * 0.75f), (int)Math.Ceiling(n * TextSize * 0.5f), (int)Math.Ceiling(TextSize * 0.25f));
		}

		public FontMetricsInt GetFontMetricsInt()
			=> new FontMetricsInt { Top = -(int)Math.Ceiling(TextSize * 0.95f), Ascent = -(int)Math.Ceiling(TextSize * 0.8f), Descent = (int)Math.Ceiling(TextSize * 0.2f), Bottom = (int)Math.Ceiling(TextSize * 0.25f) };

		public class FontMetricsInt : Java.Lang.Object
		{
			public int Top { get; set; }
			public int Ascent { get; set; }
			public int Descent { get; set; }
			public int Bottom { get; set; }
			public int Leading { get; set; }
		}

		public enum Style { Fill = 0, Stroke = 1, FillAndStroke = 2 }
		public enum Align { Left = 0, Center = 1, Right = 2 }
	}

	public sealed class Bitmap : Java.Lang.Object
	{
		readonly int[] _pixels;
		Bitmap(int width, int height, Config config) { Width = width; Height = height; BitmapConfig = config; _pixels = new int[width * height]; }
		public int Width { get; }
		public int Height { get; }
		public Config BitmapConfig { get; }
		public bool IsRecycled { get; private set; }
		public void Recycle() => IsRecycled = true;
		public static Bitmap CreateBitmap(int width, int height, Config config) => new Bitmap(width, height, config);
		public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter) => new Bitmap(dstWidth, dstHeight, src.BitmapConfig);

		/// <summary>Writes the pixels as a PNG (8-bit RGBA, stored without compression); other formats are not served here.</summary>
		public bool Compress(CompressFormat format, int quality, Stream stream)
		{
			if (format != CompressFormat.Png)
				return false;
			var raw = new MemoryStream();
			for (var y = 0; y < Height; y++)
			{
				raw.WriteByte(0);
				for (var x = 0; x < Width; x++)
				{
					var c = _pixels[y * Width + x];
					raw.WriteByte((byte)(c >> 16)); raw.WriteByte((byte)(c >> 8)); raw.WriteByte((byte)c); raw.WriteByte((byte)(c >> 24));
				}
			}
			var data = raw.ToArray();
			var z = new MemoryStream();
			z.WriteByte(0x78); z.WriteByte(0x01);
			for (var at = 0; at < data.Length || at == 0; at += 65535)
			{
				var n = Math.Min(65535, data.Length - at);
				z.WriteByte((byte)(at + n >= data.Length ? 1 : 0));
				z.WriteByte((byte)n); z.WriteByte((byte)(n >> 8)); z.WriteByte((byte)~n); z.WriteByte((byte)(~n >> 8));
				z.Write(data, at, n);
			}
			uint a = 1, b = 0;
			foreach (var d in data) { a = (a + d) % 65521; b = (b + a) % 65521; }
			WriteBE(z, (int)((b << 16) | a));
			stream.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }, 0, 8);
			var ihdr = new MemoryStream();
			WriteBE(ihdr, Width); WriteBE(ihdr, Height);
			ihdr.Write(new byte[] { 8, 6, 0, 0, 0 }, 0, 5);
			Chunk(stream, "IHDR", ihdr.ToArray());
			Chunk(stream, "IDAT", z.ToArray());
			Chunk(stream, "IEND", new byte[0]);
			return true;
		}

		static void Chunk(Stream s, string type, byte[] data)
		{
			WriteBE(s, data.Length);
			var body = new byte[4 + data.Length];
			for (var i = 0; i < 4; i++) body[i] = (byte)type[i];
			Array.Copy(data, 0, body, 4, data.Length);
			s.Write(body, 0, body.Length);
			var crc = 0xFFFFFFFFu;
			foreach (var x in body)
			{
				crc ^= x;
				for (var k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320u ^ (crc >> 1) : crc >> 1;
			}
			WriteBE(s, (int)~crc);
		}

		static void WriteBE(Stream s, int v) { s.WriteByte((byte)(v >> 24)); s.WriteByte((byte)(v >> 16)); s.WriteByte((byte)(v >> 8)); s.WriteByte((byte)v); }

		public enum CompressFormat { Jpeg = 0, Png = 1, Webp = 2 }

		public sealed class Config : Java.Lang.Object
		{
			Config(string name) { Name = name; }
			public string Name { get; }
			public static Config Argb8888 { get; } = new Config("ARGB_8888");
			public static Config Rgb565 { get; } = new Config("RGB_565");
		}
	}

	/// <summary>Reads an image's size from its PNG or JPEG header.</summary>
	public static class BitmapFactory
	{
		public static Bitmap DecodeResource(Android.Content.Res.Resources res, int id) => Bitmap.CreateBitmap(1, 1, Bitmap.Config.Argb8888);

		public static Bitmap DecodeFile(string pathName)
		{
			if (!File.Exists(pathName))
				return null;
			using (var s = File.OpenRead(pathName))
				return Decode(s);
		}

		public static Task<Bitmap> DecodeStreamAsync(Stream stream) => Task.FromResult(Decode(stream));

		static Bitmap Decode(Stream s)
		{
			var head = new byte[32];
			var n = s.Read(head, 0, head.Length);
			if (n >= 24 && head[0] == 0x89 && head[1] == (byte)'P' && head[2] == (byte)'N' && head[3] == (byte)'G')
				return Bitmap.CreateBitmap(BigEndian(head, 16), BigEndian(head, 20), Bitmap.Config.Argb8888);
			if (n >= 2 && head[0] == 0xFF && head[1] == 0xD8)
			{
				var rest = new MemoryStream();
				rest.Write(head, 0, n);
				s.CopyTo(rest);
				var b = rest.ToArray();
				for (var i = 2; i + 9 < b.Length;)
				{
					if (b[i] != 0xFF) { i++; continue; }
					var marker = b[i + 1];
					if (marker >= 0xC0 && marker <= 0xC3)
						return Bitmap.CreateBitmap((b[i + 7] << 8) | b[i + 8], (b[i + 5] << 8) | b[i + 6], Bitmap.Config.Argb8888);
					i += 2 + ((b[i + 2] << 8) | b[i + 3]);
				}
			}
			return null;
		}

		static int BigEndian(byte[] b, int at) => (b[at] << 24) | (b[at + 1] << 16) | (b[at + 2] << 8) | b[at + 3];
	}

	/// <summary>A canvas over a bitmap; there is no rasteriser on this host, so drawing leaves the pixels as they are.</summary>
	public class Canvas : Java.Lang.Object
	{
		public Canvas(Bitmap bitmap) { Bitmap = bitmap; }
		public Bitmap Bitmap { get; }
		public void DrawARGB(int a, int r, int g, int b) { }
		public void DrawBitmap(Bitmap bitmap, Rect src, Rect dst, Paint paint) { }
		public void DrawBitmap(Bitmap bitmap, float left, float top, Paint paint) { }
		public void DrawCircle(float cx, float cy, float radius, Paint paint) { }
		public void DrawOval(RectF oval, Paint paint) { }
		public void DrawRect(float left, float top, float right, float bottom, Paint paint) { }
		public void DrawText(string text, float x, float y, Paint paint) { }
		public void DrawText(Java.Lang.ICharSequence text, int start, int end, float x, float y, Paint paint) { }
		public int Save() => 1;
		public void Restore() { }
		public void Translate(float dx, float dy) { }
	}
}

namespace Android.Graphics.Drawables
{
	public abstract class Drawable : Java.Lang.Object
	{
		protected Drawable() { }
		protected Drawable(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
		public Rect Bounds { get; private set; } = new Rect();
		public int Level { get; private set; }
		public ColorFilter ColorFilter { get; private set; }
		public int Tint { get; private set; }
		public PorterDuff.Mode TintMode { get; private set; }
		public abstract void Draw(Canvas canvas);
		public abstract void SetAlpha(int alpha);
		public virtual void SetColorFilter(ColorFilter colorFilter) => ColorFilter = colorFilter;
		public void SetColorFilter(Color color, PorterDuff.Mode mode) => SetColorFilter(new PorterDuffColorFilter(color, mode));
		public abstract int Opacity { get; }
		public virtual void SetTint(int tintColor) => Tint = tintColor;
		public virtual void SetTintMode(PorterDuff.Mode tintMode) => TintMode = tintMode;
		public void SetBounds(int left, int top, int right, int bottom) => Bounds = new Rect(left, top, right, bottom);
		public bool SetLevel(int level) { var changed = Level != level; Level = level; return changed; }
		public void InvalidateSelf() { }
		public virtual bool GetPadding(Rect padding) { padding.Set(PaddingLeft, PaddingTop, PaddingRight, PaddingBottom); return PaddingLeft != 0 || PaddingTop != 0 || PaddingRight != 0 || PaddingBottom != 0; }
		int PaddingLeft, PaddingTop, PaddingRight, PaddingBottom;
		public void SetPadding(int left, int top, int right, int bottom) { PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom; }
		public int IntrinsicWidth { get; protected set; } = -1;
		public int IntrinsicHeight { get; protected set; } = -1;
	}

	/// <summary>A drawable that only keeps its settings; there is nothing to paint on.</summary>
	public abstract class SettingsDrawable : Drawable
	{
		public override void Draw(Canvas canvas) { }
		public override void SetAlpha(int alpha) { }
		public override int Opacity => (int)Format.Translucent;
	}

	public class ColorDrawable : SettingsDrawable
	{
		public ColorDrawable(Color color) { Color = color; }
		public Color Color { get; set; }
	}

	public class GradientDrawable : SettingsDrawable
	{
		public int Color { get; private set; }
		public float CornerRadius { get; private set; }
		public float[] CornerRadii { get; private set; }
		public void SetColor(int argb) => Color = argb;
		public void SetCornerRadius(float radius) => CornerRadius = radius;
		public void SetCornerRadii(float[] radii) => CornerRadii = radii;
	}

	public class LayerDrawable : SettingsDrawable
	{
		public LayerDrawable(Drawable[] layers) { Layers = layers; }
		public Drawable[] Layers { get; }
		public int NumberOfLayers => Layers.Length;
		public Drawable GetDrawable(int index) => Layers[index];
	}

	public class BitmapDrawable : SettingsDrawable
	{
		public BitmapDrawable(Bitmap bitmap) { Bitmap = bitmap; IntrinsicWidth = bitmap?.Width ?? -1; IntrinsicHeight = bitmap?.Height ?? -1; }
		public BitmapDrawable(Android.Content.Res.Resources res, Bitmap bitmap) : this(bitmap) { }
		public Bitmap Bitmap { get; }
		public Android.Views.GravityFlags Gravity { get; set; }
	}

	public class LevelListDrawable : SettingsDrawable
	{
		readonly List<(int low, int high, Drawable drawable)> _levels = new List<(int, int, Drawable)>();
		public void AddLevel(int low, int high, Drawable drawable) => _levels.Add((low, high, drawable));
		public Drawable Current => _levels.FirstOrDefault(x => Level >= x.low && Level <= x.high).drawable;
	}

	public class PaintDrawable : SettingsDrawable
	{
		public PaintDrawable(Color color) { Color = color; }
		public Color Color { get; }
		public float CornerRadius { get; private set; }
		public void SetCornerRadius(float radius) => CornerRadius = radius;
	}

	public class RippleDrawable : LayerDrawable
	{
		public RippleDrawable(Android.Content.Res.ColorStateList color, Drawable content, Drawable mask) : base(new[] { content, mask }) { RippleColor = color; }
		public Android.Content.Res.ColorStateList RippleColor { get; }
	}

	public class ShapeDrawable : SettingsDrawable
	{
		public ShapeDrawable(Shapes.Shape shape) { Shape = shape; }
		public Shapes.Shape Shape { get; }
		public Paint Paint { get; } = new Paint();
	}
}

namespace Android.Graphics.Drawables.Shapes
{
	public abstract class Shape : Java.Lang.Object { }
	public class RectShape : Shape { }
}

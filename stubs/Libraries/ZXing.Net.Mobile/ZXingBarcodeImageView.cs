// Stand-in for ZXing.Net.Mobile.Forms (ZXingBarcodeImageView): an Image whose picture is the
// barcode of BarcodeValue, encoded by the served ZXing.Net and shown as a PNG.
using System.IO;
using System.IO.Compression;
using ZXing.Common;
using Xamarin.Forms;

namespace ZXing.Net.Mobile.Forms
{
    public class ZXingBarcodeImageView : Image
    {
        public static readonly BindableProperty BarcodeFormatProperty = BindableProperty.Create(nameof(BarcodeFormat),
            typeof(BarcodeFormat), typeof(ZXingBarcodeImageView), BarcodeFormat.QR_CODE, propertyChanged: Regenerate);

        public static readonly BindableProperty BarcodeValueProperty = BindableProperty.Create(nameof(BarcodeValue),
            typeof(string), typeof(ZXingBarcodeImageView), string.Empty, propertyChanged: Regenerate);

        public static readonly BindableProperty BarcodeOptionsProperty = BindableProperty.Create(nameof(BarcodeOptions),
            typeof(EncodingOptions), typeof(ZXingBarcodeImageView), propertyChanged: Regenerate,
            defaultValueCreator: _ => new EncodingOptions { Width = 300, Height = 300 });

        public BarcodeFormat BarcodeFormat
        {
            get => (BarcodeFormat)GetValue(BarcodeFormatProperty);
            set => SetValue(BarcodeFormatProperty, value);
        }

        public string BarcodeValue
        {
            get => (string)GetValue(BarcodeValueProperty);
            set => SetValue(BarcodeValueProperty, value);
        }

        /// <summary>Size and margin of the encoded picture, in pixels.</summary>
        public EncodingOptions BarcodeOptions
        {
            get => (EncodingOptions)GetValue(BarcodeOptionsProperty);
            set => SetValue(BarcodeOptionsProperty, value);
        }

        private static void Regenerate(BindableObject bindable, object oldValue, object newValue)
        {
            var view = (ZXingBarcodeImageView)bindable;
            if (string.IsNullOrEmpty(view.BarcodeValue))
            {
                view.Source = null;
                return;
            }
            var writer = new BarcodeWriterPixelData { Format = view.BarcodeFormat, Options = view.BarcodeOptions };
            var pixels = writer.Write(view.BarcodeValue);
            var png = Png.Gray(pixels.Width, pixels.Height, pixels.Pixels);
            view.Source = ImageSource.FromStream(() => new MemoryStream(png));
        }
    }

    /// <summary>Writes 8-bit grey PNG files from BGRA pixels.</summary>
    internal static class Png
    {
        private static readonly uint[] CrcTable = MakeCrcTable();

        public static byte[] Gray(int width, int height, byte[] bgra)
        {
            var raw = new byte[(width + 1) * height];
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    raw[y * (width + 1) + 1 + x] = bgra[(y * width + x) * 4 + 1];

            var output = new MemoryStream();
            output.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }, 0, 8);
            var header = new MemoryStream();
            WriteInt(header, (uint)width);
            WriteInt(header, (uint)height);
            header.Write(new byte[] { 8, 0, 0, 0, 0 }, 0, 5);
            WriteChunk(output, "IHDR", header.ToArray());
            WriteChunk(output, "IDAT", Zlib(raw));
            WriteChunk(output, "IEND", new byte[0]);
            return output.ToArray();
        }

        private static byte[] Zlib(byte[] data)
        {
            var z = new MemoryStream();
            z.WriteByte(0x78);
            z.WriteByte(0x9C);
            using (var deflate = new DeflateStream(z, CompressionLevel.Optimal, true))
                deflate.Write(data, 0, data.Length);
            uint a = 1, b = 0;
            foreach (var d in data)
            {
                a = (a + d) % 65521;
                b = (b + a) % 65521;
            }
            WriteInt(z, (b << 16) | a);
            return z.ToArray();
        }

        private static void WriteChunk(Stream s, string type, byte[] data)
        {
            WriteInt(s, (uint)data.Length);
            var body = new byte[4 + data.Length];
            for (int i = 0; i < 4; i++)
                body[i] = (byte)type[i];
            data.CopyTo(body, 4);
            s.Write(body, 0, body.Length);
            uint crc = 0xFFFFFFFF;
            foreach (var t in body)
                crc = CrcTable[(crc ^ t) & 0xFF] ^ (crc >> 8);
            WriteInt(s, crc ^ 0xFFFFFFFF);
        }

        private static void WriteInt(Stream s, uint v)
        {
            s.WriteByte((byte)(v >> 24));
            s.WriteByte((byte)(v >> 16));
            s.WriteByte((byte)(v >> 8));
            s.WriteByte((byte)v);
        }

        private static uint[] MakeCrcTable()
        {
            var table = new uint[256];
            for (uint n = 0; n < 256; n++)
            {
                uint c = n;
                for (int k = 0; k < 8; k++)
                    c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
                table[n] = c;
            }
            return table;
        }
    }
}

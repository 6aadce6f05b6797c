using Resx;

namespace TelleTix.Extensions
{
    /// <summary>
    /// A file's size as shown beside it: in the largest unit it reaches, e.g. 1536 gives "1.5 KB".
    /// </summary>
    public static class FileSizeExtensions
    {
        private static string[] Units => new[]
        {
            SR.FileSize_B, SR.FileSize_KB, SR.FileSize_MB, SR.FileSize_GB, SR.FileSize_TB, SR.FileSize_PB, SR.FileSize_EB
        };

        public static string Sizify(this int bytes)
        {
            return ((long)bytes).Sizify();
        }

        public static string Sizify(this long bytes)
        {
            var units = Units;
            double size = bytes;
            var unit = 0;
            while (size >= 1024 && unit < units.Length - 1)
            {
                size /= 1024;
                unit++;
            }

            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.#} {1}", size, units[unit]);
        }
    }
}

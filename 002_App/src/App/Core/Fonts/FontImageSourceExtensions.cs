/*
 * Fluent helpers for image sources: one sets a font icon's color and returns the same instance,
 * the others tag sources with space-separated class names kept in ClassId.
 */
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace App.Core.Fonts
{
    public static class FontImageSourceExtensions
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static T WithColor<T>(this T x, Color c) where T : FontImageSource
        {
            x.Color = c;
            return x;
        }

        /// <summary>
        /// Contains is a substring test, so "ab" matches a ClassId of "cab"; a null source or a
        /// null ClassId gives false.
        /// </summary>
        public static bool HasClass(this ImageSource x, string c) =>
            x?.ClassId?.Contains(c) ?? false;

        public static ImageSource AddClass(this ImageSource x, string c)
        {
            if (x != null)
            {
                x.ClassId = string.IsNullOrEmpty(x.ClassId)
                    ? c
                    : x.ClassId + " " + c;
            }

            return x;
        }
    }
}

using App;
using Xamarin.Forms;

namespace TelleTix.Extensions
{
    public static partial class FormattedStringExtensions
    {
        /// <summary>
        /// Appends the text as a span in the style's font, size and (current) colour.
        /// </summary>
        public static FormattedString AddSpan(this FormattedString s, string text, SpanStyle style)
        {
            s.Spans.Add(style.CreateSpan(text));
            return s;
        }
    }
}

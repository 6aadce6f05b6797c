using System;
using TelleTix;
using Xamarin.Forms;

namespace App
{
    /// <summary>
    /// How a span of a formatted text looks: font size, font family and a colour read when the
    /// span is made (so a theme change shows in the spans made after it).
    /// </summary>
    public class SpanStyle
    {
        private readonly Func<Color> _color;

        public SpanStyle(double fontSize, Func<Color> color, string fontFamily)
        {
            FontSize = fontSize;
            _color = color;
            FontFamily = fontFamily;
        }

        public double FontSize { get; }

        public string FontFamily { get; }

        public Color Color => _color();

        /// <summary>
        /// The detail line of a list row.
        /// </summary>
        public static SpanStyle ListItemDetails => new SpanStyle(GuiHelper.Styling.ListItemDetailFontSize,
            () => GuiHelper.Colors.ListItemDetailTextColor, GuiHelper.Styling.FontFamily);

        public Span CreateSpan(string text)
        {
            return new Span { Text = text, FontSize = FontSize, FontFamily = FontFamily, TextColor = Color };
        }
    }
}

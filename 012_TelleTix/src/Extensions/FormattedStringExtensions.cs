using App;
using IO.Swagger.Model;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace TelleTix.Extensions
{
    public static partial class FormattedStringExtensions
    {
        /// <summary>
        /// Passes the user's BL, TL and credit level on to the overload that builds the span.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Span GetCorrLevelsSpan(this TalvoTorWebModelsRegistrationRegistrationUser x, SpanStyle style, bool desc = false) => x.BL.GetCorrLevelsSpan(x.TL, x.GetCreditLevel(), style, desc);

        /// <summary>
        /// "BL / TL" in the colour of the credit level; desc puts the "BL / TL" caption before it.
        /// </summary>
        public static Span GetCorrLevelsSpan(this int bl, int tl, Api.Portable.Core.CreditLevel level, SpanStyle style, bool desc = false)
        {
            var span = style.CreateSpan(desc ? $"{Resx.SR.Correspondent_Details_Profile_BlTl}: {bl} / {tl}" : $"{bl} / {tl}");
            span.TextColor = QuaritroStyling.GetBlColor(level);
            return span;
        }

        /// <summary>
        /// The text as a plain span, in the look of the label it is shown in.
        /// </summary>
        public static Span CreateSpan(this string text) => new Span { Text = text };

        /// <summary>
        /// The amount with sign put in front when it is above zero; zero, negative or empty
        /// amounts are returned as they are.
        /// </summary>
        public static string GetPositiveFormattedString(this string amount, string sign) =>
            string.IsNullOrEmpty(amount) || amount.TrimStart().StartsWith("-") || !amount.Any(c => c >= '1' && c <= '9') ? amount : sign + amount;

        /// <summary>
        /// The amount as a balance: the fractional part (from the first '.' or ',') in the given
        /// smaller size; colored paints it in the positive or negative amount colour by its sign.
        /// </summary>
        public static FormattedString WithBalance(this string amount, double fractionalSize, bool colored)
        {
            var fs = new FormattedString();
            var cut = amount.IndexOfAny(new[] { '.', ',' });
            fs.Spans.Add(new Span { Text = cut < 0 ? amount : amount.Substring(0, cut) });
            if (cut >= 0)
                fs.Spans.Add(new Span { Text = amount.Substring(cut), FontSize = fractionalSize });
            if (colored)
            {
                var color = amount.TrimStart().StartsWith("-") ? GuiHelper.Colors.NegativeAmountColor : GuiHelper.Colors.PositiveAmountColor;
                foreach (var span in fs.Spans)
                    span.TextColor = color;
            }
            return fs;
        }

        /// <summary>
        /// Appends the spans of other (none when it is null).
        /// </summary>
        public static FormattedString AddFormattedString(this FormattedString s, FormattedString other)
        {
            foreach (var span in other?.Spans.ToList() ?? new List<Span>())
                s.Spans.Add(span);
            return s;
        }

        public static FormattedString AddSpace(this FormattedString s)
        {
            s.Spans.Add(new Span { Text = " " });
            return s;
        }

        public static FormattedString AddItalic(this FormattedString s, string text, double fontSize)
        {
            s.Spans.Add(new Span { Text = text, FontSize = fontSize, FontAttributes = FontAttributes.Italic });
            return s;
        }
    }
}

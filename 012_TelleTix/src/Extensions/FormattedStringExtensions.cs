using App;
using IO.Swagger.Model;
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
    }
}

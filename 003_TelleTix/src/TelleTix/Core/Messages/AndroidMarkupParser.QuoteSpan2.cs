/*
 * Draws a quote-style leading margin for text: a filled vertical stripe in a fixed colour,
 * followed by a gap before the text starts. The constructors store the colour, stripe width and
 * gap, and pass width plus gap to the base span as the margin. DrawLeadingMargin paints the stripe
 * using the layout's Paint and then puts the Paint back as it was. GetLeadingMargin reports the
 * indent. The Parcel constructor and WriteToParcelInternal read and write the same three values in
 * the same order.
 */
using System;
using Android.OS;
using Android.Text.Style;
using Xamarin.Forms.Platform.Android;
using TelleTix.Core.Ioc;
using static TelleTix.GuiHelper;

namespace TelleTix.Core.Messages
{
    public abstract partial class AndroidMarkupParser
    {
        public class QuoteSpan2 : LeadingMarginSpanStandard
        {
            #region Members

            private readonly Android.Graphics.Color mColor;
            private readonly int mStripeWidth;
            private readonly int mGapWidth;

            #endregion

            #region Constructors

            /// <summary>
            /// Used by the Xamarin runtime to wrap an existing Java instance; the three fields keep
            /// their default values.
            /// </summary>
            protected QuoteSpan2(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

            /// <summary>
            /// Defaults to the app quote colour, a 7-pixel stripe and a 12-pixel gap, so the text
            /// begins 19 pixels in.
            /// </summary>
            public QuoteSpan2() : this(Colors.QuoteColor, 7, 12)
            {
            }

            public QuoteSpan2(Xamarin.Forms.Color c, int width, int gap) : base(width + gap)
            {
                mColor = c.ToAndroid();
                mStripeWidth = width;
                mGapWidth = gap;
            }

            /// <summary>
            /// Reads colour, stripe width and gap in the order WriteToParcelInternal writes them;
            /// if either order changes, the other must change with it.
            /// </summary>
            public QuoteSpan2(Parcel src) : base(src)
            {
                mColor = new Android.Graphics.Color(src.ReadInt());
                mStripeWidth = src.ReadInt();
                mGapWidth = src.ReadInt();
            }

            #endregion

            public int GetSpanTypeIdInternal()
            {
                return SpanTypeId;
            }

            public void WriteToParcelInternal(Parcel dest, int flags)
            {
                // The colour is written as its packed ARGB int, which the Color(int) constructor
                // in the Parcel constructor turns back into a colour.
                dest.WriteInt((int)mColor);
                dest.WriteInt(mStripeWidth);
                dest.WriteInt(mGapWidth);
            }

            public override int DescribeContents()
            {
                return 0;
            }

            public override void WriteToParcel(Parcel dest, ParcelableWriteFlags flags)
            {
                WriteToParcelInternal(dest, (int)flags);
            }

            public override void DrawLeadingMargin(Android.Graphics.Canvas c, Android.Graphics.Paint p, int x, int dir, int top, int baseline,
                int bottom, Java.Lang.ICharSequence text, int start, int end, bool first, Android.Text.Layout layout)
            {
                // The Paint is shared with the rest of the layout, so its style and colour are
                // saved here and restored after the stripe is drawn; otherwise the following text
                // would be drawn in the stripe colour.
                Android.Graphics.Paint.Style style = p.GetStyle();
                Android.Graphics.Color color = p.Color;

                p.SetStyle(Android.Graphics.Paint.Style.Fill);
                p.Color = mColor;

                // dir is the paragraph direction (+1 or -1), so the stripe grows rightward from x
                // for left-to-right text and leftward for right-to-left text. Example: x=0, dir=1
                // fills 0..7.
                c.DrawRect(x, top, x + dir * mStripeWidth, bottom, p);

                p.SetStyle(style);
                p.Color = color;
            }

            /// <summary>
            /// The indent is the same for the first and later lines of a paragraph.
            /// </summary>
            public override int GetLeadingMargin(bool first)
            {
                return mStripeWidth + mGapWidth;
            }
        }
    }
}

/*
 * Provides shared pieces for turning tagged message text into Android spans. It holds a link
 * regex, Java class handles used to filter span lookups, colour accessors, and small span
 * subclasses for italic, bold, plain, quote and code styling. ReplaceTag edits a
 * SpannableStringBuilder in place: it removes start/end tag pairs and puts a span of type T over
 * the text between them. FixLength pads that builder to the TextView's length. TouchListener maps
 * a tap on the TextView to a character offset and looks up clickable spans at that offset in the
 * same builder.
 */
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using App.Core.Extensions;
using App.Utils.Extensions;
using Java.Util.Regex;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using Xamarin.Essentials;
using Xamarin.Forms.Platform.Android;
using ClickableSpan = Android.Text.Style.ClickableSpan;
namespace TelleTix.Core.Messages
{
    public abstract partial class AndroidMarkupParser
    {
        protected static readonly Pattern LinkPattern = Pattern.Compile(@"\b(https?:\/\/|www\.)([\w.\-+%/?&@$=!#*,_;:~]+[^.,()><'\s])(\(([\w.\-+%\/?&@$=!#*,_();:~])+\))*(?=([\s.,()><']+?)|$)", RegexOptions.CaseInsensitive);
        /// <summary>
        /// Java class handles passed to GetSpans, so that a lookup returns only spans of that class
        /// or its subclasses.
        /// </summary>
        protected static readonly Java.Lang.Class URLSpanClass = Java.Lang.Class.FromType(typeof(URLSpan));
        protected static readonly Java.Lang.Class ClickableSpanClass = Java.Lang.Class.FromType(typeof(ClickableSpan));

        /// <summary>
        /// Converted on every access, so changes to the GuiHelper colours are picked up.
        /// </summary>
        protected static Color LinkColor => GuiHelper.Colors.LinkColor.ToAndroid();

        protected static Color QuoteColor => GuiHelper.Colors.QuoteColor.ToAndroid();

        /// <summary>
        /// The span subclasses below each have a parameterless constructor, which is what lets
        /// ReplaceTag&lt;T&gt; create them with new T().
        /// </summary>
        protected class ItalicSpan : StyleSpan
        {
            #region Constructors

            protected ItalicSpan(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
            public ItalicSpan(Parcel src) : base(src) { }
            public ItalicSpan() : base(TypefaceStyle.Italic)
            {
            }

            #endregion
        }

        protected class BoldSpan : StyleSpan
        {
            #region Constructors

            protected BoldSpan(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
            public BoldSpan(Parcel src) : base(src) { }
            public BoldSpan() : base(TypefaceStyle.Bold)
            {
            }

            #endregion
        }

        protected class TextSpan : StyleSpan
        {
            #region Constructors

            protected TextSpan(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
            public TextSpan(Parcel src) : base(src) { }
            public TextSpan() : base(TypefaceStyle.Normal)
            {
            }

            #endregion
        }

        /// <summary>
        /// Colours the quoted text itself instead of drawing a margin stripe.
        /// </summary>
        protected class QuoteSpan : ForegroundColorSpan
        {
            #region Constructors

            protected QuoteSpan(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
            public QuoteSpan(Parcel src) : base(src) { }
            public QuoteSpan() : base(QuoteColor)
            {
            }

            #endregion
        }

        protected class QuoteSpan3 : Android.Text.Style.QuoteSpan
        {
            #region Constructors

            protected QuoteSpan3(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
            public QuoteSpan3(Parcel src) : base(src) { }
            public QuoteSpan3() : base(QuoteColor, 7, 12)
            {
            }

            #endregion
        }

        protected class CodeSpan : Android.Text.Style.QuoteSpan
        {
            #region Constructors

            protected CodeSpan(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
            public CodeSpan(Parcel src) : base(src) { }
            /// <summary>
            /// Uses the platform quote span with a gray 5-pixel stripe and a 5-pixel gap to set
            /// code apart.
            /// </summary>
            public CodeSpan() : base(Android.Graphics.Color.Gray, 5, 5)
            {
            }

            #endregion
        }

        /// <summary>
        /// Pads the builder with spaces up to the TextView's current text length and shrinks the
        /// padding to 1% size so it takes almost no room. Example: builder length 10, view length
        /// 13 adds 3 spaces over 10..13. Nothing happens when the view's text is not longer.
        /// </summary>
        protected static void FixLength(TextView tv, SpannableStringBuilder s)
        {
            int spannerLength = s.Length();
            int tvLength = tv.TextFormatted.Length();
            int diff = tvLength - spannerLength;
            if (diff > 0)
            {
                s.Append(new string(' ', diff));
                s.SetSpan(new RelativeSizeSpan(0.01f), spannerLength, tvLength, 0);
            }
        }

        /// <summary>
        /// Works one tag pair per pass. It finds the first start tag (ignoring case) and the next
        /// end tag at or after it, spans the text between, deletes both tags, optionally inserts
        /// the prefix, then rescans. Example with "[b]"/"[/b]" on "a[b]x[/b]c": the span is set on
        /// 4..5, deleting 5..9 and then 1..4 leaves "axc" with the span shifted to 1..2 over "x".
        /// </summary>
        protected static void ReplaceTag<T>(SpannableStringBuilder ssb, string tagStart, string tagEnd, string prefix = null, bool addParagraph = false)
            where T : Java.Lang.Object, new()
        {
            string text = SsbToString(ssb);
            int lenTagStart = tagStart.Length;
            int lenTagEnd = tagEnd.Length;
            bool hasPrefix = !string.IsNullOrEmpty(prefix);
            int indexStart = text.IndexOf(tagStart, StringComparison.OrdinalIgnoreCase);
            // When no start tag is found (-1), the end tag is searched from the start of the text;
            // the cleanup loop at the end relies on this.
            int indexEnd = text.IndexOf(tagEnd, indexStart <= 0 ? 0 : indexStart, StringComparison.OrdinalIgnoreCase);
            
            while (indexStart >= 0)
            {
                if (indexEnd == -1)
                {
                    // An unclosed start tag spans to the end of the text; because indexEnd then
                    // equals the length, the end-tag deletion below is skipped.
                    indexEnd = text.Length;
                }

                // Index just past the closing tag, which is where the text after the tagged part
                // begins.
                int indexStartWithEndTag = indexEnd + lenTagEnd;
                if (addParagraph)
                {
                    // first we need to add any closing paragraph so ssb indexes are not messed up
                    if (indexStartWithEndTag < text.Length && text[indexStartWithEndTag] != '\n')
                    {
                        // The newline goes after the closing tag first, because an insert there
                        // lies beyond indexStart and indexEnd and so leaves them valid.
                        ssb.Insert(indexStartWithEndTag, "\n");
                    }

                    // then if opening tag is not at beginning, we add paragraph so that tag is at beginning
                    if (indexStart != 0 && text[indexStart - 1] != '\n')
                    {
                        // An insert before the opening tag shifts everything after it by one, so
                        // all three indexes are moved forward to match.
                        ssb.Insert(indexStart, "\n");
                        indexStart++;
                        indexEnd++;
                        indexStartWithEndTag++;
                    }
                }

                ssb.SetSpan(new T(), indexStart + lenTagStart, indexEnd, 0);
                // first remove closing tag, so that indexOpen index is not out of bounds
                if (indexEnd < text.Length)
                {
                    // The closing tag is deleted before the opening tag, because removing the
                    // opening tag first would shift indexEnd.
                    ssb.Delete(indexEnd, indexStartWithEndTag);
                }

                ssb.Delete(indexStart, indexStart + lenTagStart);
                if (hasPrefix)
                {
                    // The prefix goes where the opening tag was, right at the start of the spanned
                    // text.
                    ssb.Insert(indexStart, prefix);
                }

                // Every edit shifts positions, so the text is re-read and the search starts over
                // from the beginning.
                text = SsbToString(ssb);
                indexStart = text.IndexOf(tagStart, StringComparison.OrdinalIgnoreCase);
                indexEnd = text.IndexOf(tagEnd, indexStart <= 0 ? 0 : indexStart, StringComparison.OrdinalIgnoreCase);
            }

            // Once no start tags remain, this removes any end tags that had no matching start tag.
            while (indexEnd >= 0)
            {
                ssb.Delete(indexEnd, indexEnd + lenTagEnd);
                text = SsbToString(ssb);
                indexEnd = text.IndexOf(tagEnd, StringComparison.OrdinalIgnoreCase);
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        protected static string SsbToString(SpannableStringBuilder ssb) => ssb.ToString();

        /// <summary>
        /// Sends taps on a TextView that shows _ssb to the clickable span under the finger. A short
        /// tap opens a URL span through IAppInfo or calls another span's OnClick. Long presses,
        /// touches outside spans and touches on an input-transparent label go to the view's own
        /// touch handling.
        /// </summary>
        public class TouchListener : Java.Lang.Object, View.IOnTouchListener
        {
            #region Members

            private readonly Xamarin.Forms.Label _lbl;
            private readonly SpannableStringBuilder _ssb;
            private DateTime _startTime;
            /// <summary>
            /// Long-press threshold in milliseconds, read once when the listener is created.
            /// </summary>
            private readonly long _longClickDelay = ViewConfiguration.LongPressTimeout;

            #endregion

            #region Constructor

            public TouchListener() { }

            public TouchListener(Xamarin.Forms.Label lbl, SpannableStringBuilder ssb)
            {
                _lbl = lbl;
                _ssb = ssb;
            }

            #endregion

            #region IOnTouchListener

            public bool OnTouch(View v, MotionEvent e)
            {
                // While the Forms label is input-transparent, span handling is bypassed
                // completely.
                if (_lbl.InputTransparent)
                {
                    return v.OnTouchEvent(e);
                }

                MotionEventActions action = e.Action;
                switch (action)
                {
                    case MotionEventActions.Down:
                    {
                        _startTime = DateTime.Now;
                        break;
                    }

                    case MotionEventActions.Up:
                    {
                        // A press held at least the long-press timeout is left to the view.
                        // Example: with a 500 ms timeout, releasing after 600 ms is forwarded and
                        // does not open the link.
                        if (DateTime.Now.Subtract(_startTime).TotalMilliseconds >= _longClickDelay)
                        {
                            return v.OnTouchEvent(e);
                        }

                        break;
                    }

                    case MotionEventActions.Cancel:
                    {
                        // Simulate UP event on CANCEL because the parent is scrolling
                        e.Action = MotionEventActions.Up;
                        return false;
                    }
                }

                TextView tv = (TextView)v;
                if (action == MotionEventActions.Up || action == MotionEventActions.Down)
                {
                    // Turns the touch point from view coordinates into layout text coordinates by
                    // removing padding and adding scroll. Example: x=50, PaddingLeft 10, ScrollX 0
                    // gives 40.
                    int x = (int)e.GetX();
                    int y = (int)e.GetY();
                    x -= tv.PaddingLeft;
                    y -= tv.PaddingTop;
                    x += tv.ScrollX;
                    y += tv.ScrollY;
                    Android.Text.Layout layout = tv.Layout;
                    // Before the text has been laid out, no offset can be found, so the touch
                    // falls back to the view.
                    if (layout == null)
                    {
                        return v.OnTouchEvent(e);
                    }

                    int line = layout.GetLineForVertical(y);
                    int offset = layout.GetOffsetForHorizontal(line, x);
                    // A zero-length range at the offset returns the clickable spans that cover
                    // that character.
                    Java.Lang.Object[] clickables = _ssb.GetSpans(offset, offset, ClickableSpanClass);
                    // A Down on a span is consumed too, so the matching Up comes back to this
                    // listener; the link fires only on Up.
                    if (clickables?.Length != 0)
                    {
                        if (action == MotionEventActions.Up)
                        {
                            // While the current activity is AppMainActivity with ActionModeRunning
                            // set, taps on links are consumed without opening anything.
                            if (Xamarin.Essentials.Platform.CurrentActivity is AppMainActivity { ActionModeRunning: true })
                            {
                                return true;
                            }

                            // When spans overlap, the first one returned wins.
                            ClickableSpan link = (ClickableSpan)clickables[0];
                            string url = (link as URLSpan)?.URL;
                            // URL spans open through the app's IAppInfo.OpenUri instead of the
                            // span's own click handling; other clickable spans run their OnClick.
                            if (!string.IsNullOrEmpty(url))
                            {
                                Core.Ioc.Resolver.Resolve<global::App.Core.DevicePlatform.IAppInfo>().OpenUri(url);
                            }
                            else
                            {
                                link.OnClick(tv);
                            }
                        }

                        return true;
                    }
                }

                return v.OnTouchEvent(e);
            }

            #endregion
        }
    }
}

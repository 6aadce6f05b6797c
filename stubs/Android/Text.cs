// Stands in for the Android host: Android.Text and its Method, Style and Util packages. Spannable
// text keeps its characters and its spans, and spans follow the text through inserts and deletes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;

namespace Android.Text
{
	/// <summary>The paint that text is measured and drawn with.</summary>
	public class TextPaint : Paint { }

	[Flags]
	public enum InputTypes
	{
		Null = 0, ClassText = 1, ClassNumber = 2, ClassPhone = 3, NumberFlagSigned = 4096, NumberFlagDecimal = 8192,
		TextFlagCapSentences = 16384, TextFlagMultiLine = 131072, TextFlagNoSuggestions = 524288, TextVariationPassword = 128,
	}

	[Flags]
	public enum SpanTypes { InclusiveExclusive = 17, InclusiveInclusive = 18, ExclusiveExclusive = 33, ExclusiveInclusive = 34 }

	public interface ISpanned : Java.Lang.ICharSequence
	{
		Java.Lang.Object[] GetSpans(int start, int end, Java.Lang.Class type);
		int GetSpanStart(Java.Lang.Object tag);
		int GetSpanEnd(Java.Lang.Object tag);
	}

	public interface ISpannable : ISpanned
	{
		void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags);
		void RemoveSpan(Java.Lang.Object what);
	}

	public interface IEditable : ISpannable { }

	public interface ITextWatcher : IJavaObject
	{
		void AfterTextChanged(IEditable s);
		void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after);
		void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count);
	}

	public class TextChangedEventArgs : EventArgs
	{
		public TextChangedEventArgs(IEnumerable<char> text, int start, int before, int after) { Text = text; Start = start; BeforeCount = before; AfterCount = after; }
		public IEnumerable<char> Text { get; }
		public int Start { get; }
		public int BeforeCount { get; }
		public int AfterCount { get; }
	}

	public static class TextUtils
	{
		public enum TruncateAt { None = -1, Start = 0, Middle = 1, End = 2, Marquee = 3 }
	}

	public class Layout : Java.Lang.Object
	{
		public int GetLineForVertical(int vertical) => 0;
		public int GetOffsetForHorizontal(int line, float horiz) => 0;
	}

	/// <summary>Text with spans; each span has a start, an end and flags that say how it grows at its edges.</summary>
	public class SpannableStringBuilder : Java.Lang.Object, IEditable
	{
		readonly StringBuilder _text;
		readonly List<Span> _spans = new List<Span>();

		sealed class Span { public Java.Lang.Object What; public int Start, End; public SpanTypes Flags; }

		public SpannableStringBuilder() : this("") { }
		public SpannableStringBuilder(string text) { _text = new StringBuilder(text ?? ""); }

		public SpannableStringBuilder(Java.Lang.ICharSequence text)
		{
			_text = new StringBuilder(text?.ToString() ?? "");
			if (text is ISpanned sp)
				foreach (var o in sp.GetSpans(0, _text.Length, null))
					_spans.Add(new Span { What = o, Start = sp.GetSpanStart(o), End = sp.GetSpanEnd(o), Flags = Flags(sp, o) });
		}

		static SpanTypes Flags(ISpanned sp, Java.Lang.Object o) => sp is SpannableStringBuilder b ? b._spans.First(x => x.What == o).Flags
			: sp is SpannableString s ? s.Builder._spans.First(x => x.What == o).Flags : SpanTypes.ExclusiveExclusive;

		public int Length() => _text.Length;
		public char CharAt(int index) => _text[index];
		public override string ToString() => _text.ToString();
		public IEnumerator<char> GetEnumerator() => _text.ToString().GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

		public SpannableStringBuilder Append(string text) => Insert(_text.Length, text);

		public SpannableStringBuilder Insert(int where, string text) => Replace(where, where, text ?? "");

		public SpannableStringBuilder Delete(int start, int end) => Replace(start, end, "");

		/// <summary>Replaces [start, end) with text and moves span edges as Android does.</summary>
		public SpannableStringBuilder Replace(int start, int end, string text)
		{
			_text.Remove(start, end - start).Insert(start, text);
			var delta = text.Length - (end - start);
			foreach (var s in _spans.ToList())
			{
				s.Start = Move(s.Start, start, end, delta, text.Length, ((int)s.Flags >> 4) & 0xF);
				s.End = Math.Max(s.Start, Move(s.End, start, end, delta, text.Length, (int)s.Flags & 0xF));
				if (s.Start == s.End && end > start && s.Flags == SpanTypes.ExclusiveExclusive)
					_spans.Remove(s);
			}
			return this;
		}

		// Mark (1) edges stay before text inserted at them, point (2) edges move after it.
		static int Move(int edge, int start, int end, int delta, int inserted, int mode)
		{
			if (edge < start) return edge;
			if (edge > end) return edge + delta;
			if (edge == end && end > start) return start + inserted;
			if (edge == start) return mode == 1 ? start : start + inserted;
			return start;
		}

		public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags)
		{
			if (start < 0 || end > _text.Length || end < start)
				throw new IndexOutOfRangeException($"setSpan ({start} ... {end}) ends beyond length {_text.Length}");
			var s = _spans.FirstOrDefault(x => x.What == what);
			if (s == null) _spans.Add(s = new Span { What = what });
			s.Start = start; s.End = end; s.Flags = flags;
		}

		public void RemoveSpan(Java.Lang.Object what) => _spans.RemoveAll(x => x.What == what);

		public Java.Lang.Object[] GetSpans(int start, int end, Java.Lang.Class type)
			=> _spans.Where(s => (type == null || type.Type.IsInstanceOfType(s.What)) && s.Start <= end && s.End >= start
			                     && !(s.Start == end && s.End > end && end > start) && !(s.End == start && s.Start < start && end > start))
				.OrderBy(s => s.Start).Select(s => s.What).ToArray();

		public int GetSpanStart(Java.Lang.Object tag) => _spans.FirstOrDefault(x => x.What == tag)?.Start ?? -1;
		public int GetSpanEnd(Java.Lang.Object tag) => _spans.FirstOrDefault(x => x.What == tag)?.End ?? -1;
	}

	public class SpannableString : Java.Lang.Object, ISpannable
	{
		internal readonly SpannableStringBuilder Builder;
		public SpannableString(string source) { Builder = new SpannableStringBuilder(source); }
		public SpannableString(Java.Lang.ICharSequence source) { Builder = new SpannableStringBuilder(source); }
		public int Length() => Builder.Length();
		public char CharAt(int index) => Builder.CharAt(index);
		public override string ToString() => Builder.ToString();
		public IEnumerator<char> GetEnumerator() => Builder.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
		public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags) => Builder.SetSpan(what, start, end, flags);
		public void RemoveSpan(Java.Lang.Object what) => Builder.RemoveSpan(what);
		public Java.Lang.Object[] GetSpans(int start, int end, Java.Lang.Class type) => Builder.GetSpans(start, end, type);
		public int GetSpanStart(Java.Lang.Object tag) => Builder.GetSpanStart(tag);
		public int GetSpanEnd(Java.Lang.Object tag) => Builder.GetSpanEnd(tag);
	}
}

namespace Android.Text.Method
{
	public interface IMovementMethod : IJavaObject { }

	public class LinkMovementMethod : Java.Lang.Object, IMovementMethod
	{
		public static LinkMovementMethod Instance { get; } = new LinkMovementMethod();
	}

	public class ArrowKeyMovementMethod : Java.Lang.Object, IMovementMethod
	{
		public static ArrowKeyMovementMethod Instance { get; } = new ArrowKeyMovementMethod();
	}

	public interface IKeyListener : IJavaObject
	{
		InputTypes InputType { get; }
	}

	public abstract class NumberKeyListener : Java.Lang.Object, IKeyListener
	{
		protected abstract char[] GetAcceptedChars();
		public abstract InputTypes InputType { get; }
		public bool Accepts(char c) => GetAcceptedChars().Contains(c);
	}

	public class DigitsKeyListener : NumberKeyListener
	{
		readonly char[] _accepted;
		DigitsKeyListener(string accepted) { _accepted = accepted.ToCharArray(); }
		public static DigitsKeyListener GetInstance(string accepted) => new DigitsKeyListener(accepted);
		protected override char[] GetAcceptedChars() => _accepted;
		public override InputTypes InputType => InputTypes.ClassNumber | (_accepted.Contains('.') || _accepted.Contains(',') ? InputTypes.NumberFlagDecimal : 0);
	}
}

namespace Android.Text.Style
{
	using Android.OS;

	public abstract class CharacterStyle : Java.Lang.Object
	{
		protected CharacterStyle() { }
		protected CharacterStyle(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}

	public class ForegroundColorSpan : CharacterStyle
	{
		protected ForegroundColorSpan(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
		public ForegroundColorSpan(Color color) { ForegroundColor = color.ToArgb(); }
		public ForegroundColorSpan(Parcel src) { ForegroundColor = src.ReadInt(); }
		public int ForegroundColor { get; }
	}

	public class RelativeSizeSpan : CharacterStyle
	{
		public RelativeSizeSpan(float proportion) { SizeChange = proportion; }
		public float SizeChange { get; }
	}

	public class StyleSpan : CharacterStyle
	{
		protected StyleSpan(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
		public StyleSpan(TypefaceStyle style) { Style = style; }
		public StyleSpan(Parcel src) { Style = (TypefaceStyle)src.ReadInt(); }
		public TypefaceStyle Style { get; }
	}

	/// <summary>A span that changes how its text is measured as well as drawn (font, size).</summary>
	public abstract class MetricAffectingSpan : CharacterStyle
	{
		public abstract void UpdateDrawState(TextPaint tp);
		public abstract void UpdateMeasureState(TextPaint textPaint);
	}

	public class UnderlineSpan : CharacterStyle { }
	public class StrikethroughSpan : CharacterStyle { }

	public abstract class ClickableSpan : CharacterStyle
	{
		protected ClickableSpan() { }
		protected ClickableSpan(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
		public abstract void OnClick(Android.Views.View widget);
	}

	/// <summary>A link: a click opens its URL as a view intent.</summary>
	public class URLSpan : ClickableSpan
	{
		public URLSpan(string url) { URL = url; }
		public string URL { get; }
		public override void OnClick(Android.Views.View widget)
			=> widget.Context.StartActivity(new Android.Content.Intent(Android.Content.Intent.ActionView, Android.Net.Uri.Parse(URL)));
	}

	public enum SpanAlign { Bottom = 0, Baseline = 1, Center = 2 }

	public class ImageSpan : CharacterStyle
	{
		public ImageSpan(Drawable d, SpanAlign verticalAlignment) { Drawable = d; VerticalAlignment = verticalAlignment; }
		public Drawable Drawable { get; }
		public SpanAlign VerticalAlignment { get; }
		public virtual void Draw(Canvas canvas, Java.Lang.ICharSequence text, int start, int end, float x, int top, int y, int bottom, Paint paint) => Drawable?.Draw(canvas);
	}

	public class QuoteSpan : CharacterStyle
	{
		protected QuoteSpan(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
		public QuoteSpan(Color color, int stripeWidth, int gapWidth) { Color = color.ToArgb(); StripeWidth = stripeWidth; GapWidth = gapWidth; }
		public QuoteSpan(Parcel src) { Color = src.ReadInt(); StripeWidth = src.ReadInt(); GapWidth = src.ReadInt(); }
		public int Color { get; }
		public int StripeWidth { get; }
		public int GapWidth { get; }
	}

	public class LeadingMarginSpanStandard : Java.Lang.Object, IParcelable
	{
		readonly int _first;
		protected LeadingMarginSpanStandard(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
		public LeadingMarginSpanStandard(int every) { _first = every; }
		public LeadingMarginSpanStandard(Parcel src) { _first = src.ReadInt(); }
		public virtual int SpanTypeId => 10;
		public virtual int DescribeContents() => 0;
		public virtual void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags) => dest.WriteInt(_first);
		public virtual int GetLeadingMargin(bool first) => _first;
		public virtual void DrawLeadingMargin(Canvas c, Paint p, int x, int dir, int top, int baseline, int bottom, Java.Lang.ICharSequence text, int start, int end, bool first, Layout layout) { }
	}
}

namespace Android.Text.Util
{
	using Android.Text.Style;
	using Java.Util.Regex;

	public static class Linkify
	{
		public interface IMatchFilter : IJavaObject
		{
			bool AcceptMatch(Java.Lang.ICharSequence s, int start, int end);
		}

		public interface ITransformFilter : IJavaObject
		{
			string TransformUrl(Matcher match, string url);
		}

		public static bool AddLinks(ISpannable text, Pattern pattern, string scheme) => AddLinks(text, pattern, scheme, null, null);

		/// <summary>Marks each match as a link: the URL is the (transformed) match with the scheme in front when it lacks one.</summary>
		public static bool AddLinks(ISpannable text, Pattern pattern, string scheme, IMatchFilter matchFilter, ITransformFilter transformFilter)
		{
			var any = false;
			var m = pattern.Matcher(text.ToString());
			while (m.Find())
			{
				int start = m.Start(), end = m.End();
				if (matchFilter != null && !matchFilter.AcceptMatch(text, start, end))
					continue;
				var url = m.Group(0);
				if (transformFilter != null)
					url = transformFilter.TransformUrl(m, url);
				if (!string.IsNullOrEmpty(scheme) && !url.StartsWith(scheme, StringComparison.OrdinalIgnoreCase))
					url = scheme + url;
				foreach (var old in text.GetSpans(start, end, Java.Lang.Class.FromType(typeof(URLSpan))))
					if (text.GetSpanStart(old) >= start && text.GetSpanEnd(old) <= end)
						text.RemoveSpan(old);
				text.SetSpan(new URLSpan(url), start, end, SpanTypes.ExclusiveExclusive);
				any = true;
			}
			return any;
		}
	}
}

/*
 * Builds the text for one formatted run of a message. Callers append text and switch font
 * attributes or the quote flag, then take the run as a Span. Taking the span also empties the
 * buffer, so the next run starts blank. Attributes and the quote flag carry over to later spans
 * until changed.
 */
using System.Text;
using System.Windows.Input;
using Xamarin.Forms;

namespace TelleTix.Core.Messages
{
	public class MessageParserState
	{
		private const MyFontAttributes AllAttributes = MyFontAttributes.Bold | MyFontAttributes.Italic | MyFontAttributes.Strike |
		                                               MyFontAttributes.Underline;
		private readonly Color _quoteColor;

		private readonly StringBuilder _sb;
		private MyFontAttributes _fontAttributes;

		public bool IsQuote;
		
		public ICommand TapCommand;
		
		public MessageParserState(Color quoteColor)
		{
			_quoteColor = quoteColor;
			_sb = new StringBuilder();
		}

		public void AddAttribute(MyFontAttributes fa)
		{
			_fontAttributes |= fa;
		}

		public void RemoveAttribute(MyFontAttributes fa)
		{
			// Masking with AllAttributes also drops any flag outside the four known ones. For
			// example, Bold|Italic with Italic removed leaves Bold.
			_fontAttributes = AllAttributes & _fontAttributes & ~fa;
		}

		public Span GetSpan()
		{
			string content = _sb.ToString();

			// With an empty buffer this still yields a span with empty text, so callers can check
			// HasText first.
			var span = new Span {Text = content};

			if (_fontAttributes.HasFlag(MyFontAttributes.Bold))
			{
				span.FontAttributes |= FontAttributes.Bold;
			}

			if (_fontAttributes.HasFlag(MyFontAttributes.Italic))
			{
				span.FontAttributes |= FontAttributes.Italic;
			}

			if (_fontAttributes.HasFlag(MyFontAttributes.Strike))
			{
				span.TextDecorations |= TextDecorations.Strikethrough;
			}

			if (_fontAttributes.HasFlag(MyFontAttributes.Underline))
			{
				span.TextDecorations |= TextDecorations.Underline;
			}

			// Quoted runs only get the quote color, and it is set only when the flag is on; other
			// runs keep the span's default color.
			if (IsQuote)
			{
				span.ForegroundColor = _quoteColor;
			}

			//commit
			_sb.Clear();

			return span;
		}

		public void Append(string str)
		{
			_sb.Append(str);
		}

		public void Append(char c)
		{
			_sb.Append(c);
		}

		public bool HasText()
		{
			return _sb.Length > 0;
		}

	}
}

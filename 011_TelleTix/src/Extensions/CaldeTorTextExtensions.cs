using System.Net;
using Markdig;

namespace TelleTix.Extensions
{
	/// <summary>
	/// The feed's texts as the HTML its labels show: Markdown of the HTML editor converted, plain
	/// text escaped with its line breaks kept.
	/// </summary>
	public static class CaldeTorTextExtensions
	{
		public static string CleanCaldeTorText(this string text)
		{
			if (string.IsNullOrEmpty(text)) return text;
			return WebUtility.HtmlEncode(text.Trim()).Replace("\r\n", "\n").Replace("\n", "<br>");
		}

		public static string Markdown2Html(this string text)
		{
			if (string.IsNullOrEmpty(text)) return text;
			return Markdown.ToHtml(text).Trim();
		}
	}
}

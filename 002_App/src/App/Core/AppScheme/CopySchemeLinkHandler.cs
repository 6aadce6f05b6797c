/*
 * Copies text carried in a link's query string to the clipboard and confirms it with a toast,
 * accepting only in-app links.
 */
namespace App.Core.AppScheme
{
	using System;
	using System.Net;
	using System.Threading.Tasks;
	using App.Core.IncomingEvents;
	using App.Utils.Extensions;
	using TelleTix.Core;
	using TelleTix.Core.Dialogs;
	using TelleTix.Core.Ioc;

	public class CopySchemeLinkHandler : LinkHandler
	{
		public const string CopyScheme = "copyScheme";

		protected override EventSource[] GetSupportedSources()
		{
			return new[] {EventSource.InAppLink};
		}

		/// <summary>
		/// Returns true only when the scheme equals CopyScheme, ignoring case, and a non-empty
		/// "text" parameter is present. A malformed URL makes new Uri throw, which the base Handle
		/// turns into false.
		/// </summary>
		protected override Task<bool> HandleImpl(LinkData data)
		{
			var uri = new Uri(data.Url);

			if (uri.Scheme.Equals(CopyScheme, StringComparison.OrdinalIgnoreCase))
			{
				var text = data.Url.GetQueryStringParameter("text");

				if (!string.IsNullOrEmpty(text))
				{
					// The parameter is URL-decoded before copying, so "a%20b" is copied as "a b".
					text = WebUtility.UrlDecode(text);

					var nativeService = Resolver.Resolve<IClipboardService>();

					nativeService.CopyToClipboard(text);
					
					UserDialogsHelper.Toast(string.Format(Resx.SR.CopiedtoClipboardFormat, text));

					return Task.FromResult(true);
				}
			}

			return Task.FromResult(false);
		}
	}
}

using System.Linq;
using IO.Swagger.Model;
using Resx;
using TelleTix.Core;
using TelleTix.Core.Ioc;
using TelleTix.Core.Model;
using TelleTix.Core.Mvvm;
using TelleTix.Extensions;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Messages
{
	/// <summary>
	/// The quote a chat message opens with: who wrote the quoted text and the text (or the file it
	/// links). A tap scrolls to the quoted message when it is loaded, else opens its details.
	/// </summary>
	public class ChatItemQuote : ChatQuoteBase
	{
		public ChatItemQuote(QuaritroUserModel user, TalvoTorWebModelsMessagesMessage m, TalvoTorWebModelsMessagesMessageExtensions.QuoteDetails quote)
		{
			Id = quote.Id;
			if (!string.IsNullOrEmpty(quote.SenderWmid))
			{
				Author = quote.SenderWmid == user.UserName
					? SR.Chat_Me
					: quote.SenderWmid.GetCorrListItemTitleString(quote.SenderWmid == m.CorrWmid ? m.CorrNick : null);
			}

			FullText = quote.QuoteText;
			var ms = WmFileFileLinkHandler.Link.Matches(quote.QuoteText);
			if (ms.Count == 1 && quote.QuoteText.StartsWith(ms[0].Value))
			{
				SetFile(user, quote.QuoteText, ms[0]);
			}
			else
			{
				Text = quote.QuoteText;
			}

			TapCommand = new Command(async () =>
			{
				var mv = Resolver.Resolve<ViewModelNavigation>();
				var chat = mv.Current as Chat ?? (mv.Current as DesktopIndex)?.CurrentChat;
				var item = chat?.Items?.FirstOrDefault(x => x.Item?.Id == Id);
				if (item != null)
				{
					chat.MakeVisible(item, ScrollToPosition.MakeVisible, true);
				}
				else
				{
					await mv.PushAsync<Details>((v, page) => v.Id = Id).ConfigureAwait(false);
				}
			});
		}

		public long Id { get; }
	}
}

/*
 * Builds the quote preview for a message. It picks the author label and takes the text from quote
 * details when present. Otherwise it shows the raw text, or hands off to SetFile when the text
 * begins with its only file link. Tapping scrolls the open chat to the quoted message when it is
 * loaded and belongs to that chat's correspondent, and otherwise opens the message's details page.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Resx;
using TelleTix.Core;
using TelleTix.Core.Model;
using TelleTix.Core.Ioc;
using TelleTix.Core.Mvvm;
using TelleTix.Extensions;
using IO.Swagger.Model;
using TelleTix.Core.Chat;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Messages
{	
	public class ChatQuotedItem : ChatQuoteBase
	{
		public ChatQuotedItem(QuaritroUserModel user, TalvoTorWebModelsMessagesMessage m, bool fwd = false)
        {
            Id = m.Id;

            IsForward = fwd;

            if (fwd)
            {
                Author = SR.Chat_ForwardMessage;
            }
            else
            {
                // Incoming messages show the correspondent's title built from wmid and nick, and
                // outgoing ones show the localized "me" label.
                Author = m.IsIncome ? m.CorrWmid.GetCorrListItemTitleString(m.CorrNick) : SR.Chat_Me;
            }

            var quoted = m.GetQuoteDetails();
            if (quoted != null)
            {
                Text = quoted.MessageText;
                FullText = quoted.MessageText;
            }
            else
            {
                FullText = m.HtmlUnsafeText;
                MatchCollection ms = WmFileFileLinkHandler.Link.Matches(m.HtmlUnsafeText);
                // The file path applies only when exactly one link matches and the text starts
                // with it, e.g. a link followed by a caption; two links, or one link mid-text,
                // stay plain text.
                if (ms.Count == 1 && m.HtmlUnsafeText.StartsWith(ms[0].Value))
                {
                    SetFile(user, m.HtmlUnsafeText, ms[0]);
                }
                else
                {
                    Text = m.HtmlUnsafeText;
                }
            }

            TapCommand = new Command(async () =>
			{
                var mv = Resolver.Resolve<ViewModelNavigation>();
                var vm = mv.Current;
                // The current view model may be a Chat itself or a DesktopIndex hosting one.
                Chat chat = vm as Chat ?? (vm as DesktopIndex)?.CurrentChat;
                ChatItem vmr = null;
                if (chat != null)
                {
                    vmr = chat.Items?.FirstOrDefault(gi => gi.Item?.Id == Id);
                }
                if (vmr != null && chat.DataSource.Wmid == vmr.Item.CorrWmid)
                {
                    chat.MakeVisible(vmr, ScrollToPosition.MakeVisible, true);
                }
                else
                {
                    await mv.PushAsync<Details>((v, page) => v.Id = Id).ConfigureAwait(false);
                }
            });
		}        
        
        public bool IsForward { get; set; }
        
        public long Id { get; set; }        
	}
	
}

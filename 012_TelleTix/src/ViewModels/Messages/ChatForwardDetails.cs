/*
 * Builds the view model for a forwarded-message header: a fixed forwarded-message text, plus an
 * author line and a tap command that navigates to the author when an author identifier is given.
 */
using System.Windows.Input;
using Resx;
using TelleTix.Core;
using TelleTix.Core.Model;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Messages
{
	
	public class ChatForwardDetails : ObservableObject
	{
		ICommand _quoteTapCommand;
		public ICommand TapCommand
		{
			get { return _quoteTapCommand; }
			set { SetProperty(ref _quoteTapCommand, value); }
		}
		string _author;
		public string Author
		{
			get { return _author; }
			set { SetProperty(ref _author, value); }
		}
		string text;
		public string Text
		{
			get { return text; }
			set { SetProperty(ref text, value); }
		}
		ImageSource imagePath;
		public ImageSource Image
		{
			get { return imagePath; }
			set { SetProperty(ref imagePath, value); }
		}
				
		public static ChatForwardDetails Create(QuaritroUserModel user, string text, string authorWmid)
		{
			var d = new ChatForwardDetails();
			d.Text = SR.Chat_ForwardedMessage;
			// With a null authorWmid, Author and TapCommand stay unset, so only the
			// forwarded-message text is shown.
			if (authorWmid != null)
			{
				d.Author = $"{SR.Chat_ForwardedFrom} {authorWmid}";
				d.TapCommand = NavigationHelper.CreateNavigateWmidCommand(authorWmid);
			}
			return d;
		}		
	}
}

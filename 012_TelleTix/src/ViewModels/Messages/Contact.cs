using System;
using System.Threading.Tasks;
using Resx;
using TelleTix.Cells;
using TelleTix.Core.Model;
using TelleTix.Pages;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Messages
{
	/// <summary>
	/// Picks a correspondent to send as a contact in a chat: the picked row goes to Callback once
	/// this page is closed.
	/// </summary>
	[RegisterViewAttribite(typeof(ListPage<TelleTixAvatarTwoRowTemplateSelector>))]
	public class Contact : CorrSearchModel
	{
		public Func<CorrListItem, Task> Callback { get; set; }

		public Contact(QuaritroUserModel user) : base(user, true)
		{
			Title = SR.Chat_AttachmentType_Contact;
			SearchPlaceholder = SR.Messages_AddChat_SearchPlaceholder;
		}

		protected override Command GetNavigateCommand(CorrListItem p)
		{
			return new Command(async () =>
			{
				await Navigation.RemoveAsync<Contact>(this, false).ConfigureAwait(false);
				if (Callback != null)
					await Callback(p).ConfigureAwait(false);
			});
		}
	}
}

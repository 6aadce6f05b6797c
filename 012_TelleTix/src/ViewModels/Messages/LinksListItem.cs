/*
 * List row for one chat link. The constructor copies the link's icon, title, text, prettified
 * local date and URL into the base display properties. It then adds two context actions: one opens
 * the message that contained the link, the other copies the URL and shows a toast. Navigate, the
 * row's tap path, opens the URL through the platform IAppInfo instead of pushing a page.
 */
using System.Threading.Tasks;
using IO.Swagger.Model;
using TelleTix.Core;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Extensions;
using TelleTix.Core.Ioc;
using TelleTix.Extensions;
using TelleTix.Pages;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Messages
{
	public class LinksListItem : DetailsListItemBase
	{
		string link;

		protected override Task Navigate()
		{
			Resolver.Resolve<global::App.Core.DevicePlatform.IAppInfo>().OpenUri(Item.Url);
			return Task.CompletedTask;
		}

		public TalvoTorWebModelsMessagesChatLinkModel Item { get; set; }

		public LinksListItem(TalvoTorWebModelsMessagesChatLinkModel p)
		{
			Item = p;

			ImagePath = p.GetIcon();
			Text = p.GetTitle();
			Details = p.Text;
			DateText = p.MessageDate.LocalPrettify();
			Link = p.Url;
			AddContextAction(new MenuItem
			{
				Text = Resx.SR.Messages_Links_ViewMessage,
				IconImageSource = ImageHelper.Toolbar.Eye,
				Command = new Command(async () =>
				{
					// Pushes the Details page, and the initializer sets its Id to the message that
					// carried this link before the page is shown.
					await ListItemBase.Navigation.PushAsync<Details>((v, page) =>
					{
						v.Id = Item.MessageId;
					}, false).ConfigureAwait(false);
				})
			});
			AddContextAction(new MenuItem
			{
				Text = Resx.SR.Card_Details_CopyUrl,
				IconImageSource = CommonImageHelper.Toolbar.Copy,
				Command = new Command(async () =>
				{
					Resolver.Resolve<IClipboardService>().CopyToClipboard(Item.Url);
					UserDialogsHelper.Toast(Resx.SR.Messages_Links_UrlCopied);
				})
			});
			ImageLoadErrorCommand = new Command(() =>
			{
				// Replaces the first icon with the model's default icon when the command is run.
				ImagePath  = p.GetDefaultIcon();
			});
		}

		public string Link
		{
			get { return link; }
			set { SetProperty(ref link, value); }
		}

		public override bool Equals(object obj)
		{
			var other = obj as LinksListItem;
			if (other == null)
				return false;
			// The comparisons are null-propagating, so two rows that both wrap a null Item count
			// as equal.
			return Item?.Id == other.Item?.Id && Item?.ImageUrl == other.Item?.ImageUrl && Item?.Title == other.Item?.Title;
		}

		public override int GetHashCode()
		{
			// A constant hash stays consistent with Equals, because any two rows that Equals
			// treats as equal share it.
			return 0;
		}
	}
}

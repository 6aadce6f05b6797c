using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using DynamicData;
using IO.Swagger.Model;
using TelleTix.Cells;
using TelleTix.Core;
using TelleTix.Extensions;
using TelleTix.Models.WmFiles;
using TelleTix.Pages;
using Xamarin.Forms;

namespace TelleTix.ViewModels.WmFiles
{
	/// <summary>
	/// The contacts the user has exchanged files with, paged and searchable; a tap opens the files
	/// exchanged with that contact.
	/// </summary>
	[RegisterViewAttribite(typeof(InfiniteScrollListPage<TelleTixAvatarTwoRowTemplateSelector>))]
	public class ContactsViewModel : ListViewModelBase<ActionListItem, ContactsModel>, IInfiniteScrollListViewModel
	{
		private bool _isLoading;

		public Command LoadMoreCommand { get; set; }

		public ContactsViewModel()
			: base(true, true)
		{
			Title = Resx.SR.Files_Index_ByContacts;
			SearchPlaceholder = Resx.SR.Search_Placeholder;
			ListEmptyMessage = Resx.SR.Files_Index_NotFound;

			LoadMoreCommand = new ApiCallCommand(async i =>
			{
				if (Model.CanLoadMore && Items.Any() && Items.IndexOf(i as ActionListItem) == Items.Count - 1)
					await LoadMore().ConfigureAwait(false);
			});
		}

		protected override void SetupModel()
		{
			Model.SearchQuery = SearchValue?.Trim();
		}

		protected override void BindModel()
		{
			SetSourceItems(Model.Contacts.Connect().MyTransform(CreateItem));
			RegisterSubscriptions(CreateSearchObservable().Skip(1).Subscribe(async _ => await DoRefresh().ConfigureAwait(false)));
			base.BindModel();
		}

		private static ActionListItem CreateItem(TalvoTorWebModelsWmFilesContactModel x)
		{
			var name = x.Wmid.GetCorrText(x.Nick);
			return new ActionListItem<ContactsRoot>(name, (v, page) =>
			{
				v.FolderId = x.Wmid;
				v.Wmid = x.Wmid;
				v.FolderName = name;
			})
			{
				ImagePath = x.Wmid.GetCorrIcon(),
				Details = string.Format(Resx.SR.Files_Contacts_DetailsFormat, x.Incoming + x.Outgoing),
				Notifications = x.Unread,
			};
		}

		private async Task LoadMore()
		{
			if (_isLoading)
				return;
			try
			{
				_isLoading = true;
				IsBusy = true;
				await Task.Run(Model.LoadMore).ConfigureAwait(true);
			}
			finally
			{
				IsBusy = false;
				_isLoading = false;
			}
		}
	}
}

using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Api.Core.Requests.WmFiles;
using DynamicData;
using IO.Swagger.Model;
using TalvoTor.Api.Core.WmFiles;
using TelleTix.Cells;
using TelleTix.Core;
using TelleTix.Core.Model;
using TelleTix.Core.WmFiles;
using TelleTix.Extensions;
using TelleTix.Models.WmFiles;
using TelleTix.Pages;
using Xamarin.Forms;

namespace TelleTix.ViewModels.WmFiles
{
	/// <summary>
	/// One folder of the user's files (the personal root when FolderId is empty; "incoming",
	/// "outgoing", "public" and "shared" are the server's fixed folders, a contact's WMID the
	/// files exchanged with them), paged as the list scrolls and searchable. Files are uploaded
	/// and folders made here; a row's menu renames or deletes it.
	/// </summary>
	[RegisterViewAttribite(typeof(InfiniteScrollListPage<TelleTixAvatarTwoRowTemplateSelector>))]
	public class FolderViewModel : ListViewModelBase<ListItem, FolderModel>, IInfiniteScrollListViewModel
	{
		private const int PageSize = 30;

		private readonly QuaritroUserModel _user;
		private readonly IFileUploader _uploader;
		private bool _isLoading;

		public Command LoadMoreCommand { get; set; }

		public string FolderId { get; set; }
		public string FolderName { get; set; }
		public GetFolderRequest.Statuses Status { get; set; }
		public FileTypeFilters TypeFilter { get; set; }

		/// <summary>
		/// The tab's icon when the folder is a tab of ContactsRoot.
		/// </summary>
		public string Icon { get; set; }

		/// <summary>
		/// Only folders are listed (choosing a folder).
		/// </summary>
		protected bool FolderOnly { get; set; }

		public FolderViewModel(QuaritroUserModel user, IFileUploader uploader)
			: base(true, true)
		{
			_user = user;
			_uploader = uploader;
			Title = Resx.SR.Files_Index_Personal;
			SearchPlaceholder = Resx.SR.Search_Placeholder;
			ListEmptyMessage = Resx.SR.Files_Index_NotFound;

			LoadMoreCommand = new ApiCallCommand(async i =>
			{
				if (Model.CanLoadMore && Items.Any() && Items.IndexOf(i as ListItem) == Items.Count - 1)
					await LoadMore().ConfigureAwait(false);
			});

			ToolbarItems.Add(new ToolbarItem
			{
				Text = Resx.SR.Files_Index_Upload,
				IconImageSource = "assets/all/toolbar/toolbar_upload.png",
				Order = ToolbarItemOrder.Secondary,
				Command = new ApiCallCommand(Upload)
			});
			ToolbarItems.Add(new ToolbarItem
			{
				Text = Resx.SR.Files_Index_Create,
				Order = ToolbarItemOrder.Secondary,
				Command = new ApiCallCommand(CreateFolder)
			});
			ToolbarItems.Add(new ToolbarItem
			{
				Text = Resx.SR.Files_Index_Sorting_AlertTitle,
				Order = ToolbarItemOrder.Secondary,
				Command = new ApiCallCommand(ChooseSorting)
			});
		}

		protected override void SetupModel()
		{
			if (!string.IsNullOrEmpty(FolderName))
				Title = FolderName;
			Model.FolderId = FolderId;
			Model.Status = Status;
			Model.TypeFilter = TypeFilter;
			Model.FolderOnly = FolderOnly;
			Model.PageSize = PageSize;
			Model.SearchQuery = SearchValue?.Trim();
		}

		protected override void BindModel()
		{
			SetSourceItems(Model.Content.Connect().MyTransform(CreateItem));
			// A new search reloads the folder from its first page.
			RegisterSubscriptions(CreateSearchObservable().Skip(1).Subscribe(async _ => await DoRefresh().ConfigureAwait(false)));
			base.BindModel();
		}

		protected virtual ListItem CreateItem(TalvoTorWebModelsWmFilesFolderContentModel x)
		{
			var item = new ListItem(Model, x);
			if (x._Virtual)
				return item;
			item.AddContextAction(new MenuItem { Text = Resx.SR.Files_Rename, Command = new ApiCallCommand(() => Rename(x)) });
			item.AddContextAction(new MenuItem { Text = Resx.SR.Files_Delete, IsDestructive = true, Command = new ApiCallCommand(() => Delete(x)) });
			return item;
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

		private async Task Upload()
		{
			var res = await _uploader.PickAndUploadFile(string.Format(TelleTix.Core.Http.WmFilesSessionSource.WmFilesUploadUrlTemplate, FolderId), true).ConfigureAwait(true);
			if (res?.Count > 0)
			{
				Dialogs.Toast(Resx.SR.Files_Index_FilesUploaded, 2000);
				await DoRefresh().ConfigureAwait(false);
			}
		}

		private async Task CreateFolder()
		{
			var name = await Dialogs.Prompt(Resx.SR.Files_Index_EnterFolderName).ConfigureAwait(true);
			if (string.IsNullOrWhiteSpace(name))
				return;
			await _user.Execute(new CreateFolderRequest(string.IsNullOrEmpty(FolderId) ? "root" : FolderId, name.Trim()), false).ConfigureAwait(true);
			await DoRefresh().ConfigureAwait(false);
		}

		private async Task Rename(TalvoTorWebModelsWmFilesFolderContentModel x)
		{
			var name = await Dialogs.Prompt(x.IsDir ? Resx.SR.Files_Index_EnterFolderName : Resx.SR.Files_Index_EnterFileName, x.Name).ConfigureAwait(true);
			if (string.IsNullOrWhiteSpace(name) || name == x.Name)
				return;
			var edit = new TalvoTorWebModelsWmFilesEditFolderModel(name.Trim(), x.Shared);
			if (x.IsDir)
				await _user.Execute(new EditFolderRequest(x.Id, edit), false).ConfigureAwait(true);
			else
				await _user.Execute(new EditFileRequest(x.Id, edit), false).ConfigureAwait(true);
			await DoRefresh().ConfigureAwait(false);
		}

		private async Task Delete(TalvoTorWebModelsWmFilesFolderContentModel x)
		{
			var q = string.Format(x.IsDir ? Resx.SR.Files_FolderDeleteConfirmationTemplate : Resx.SR.Files_FileDeleteConfirmationTemplate, x.Name);
			if (!await Dialogs.Confirm(q, Resx.SR.No, Resx.SR.Yes).ConfigureAwait(true))
				return;
			if (x.IsDir)
				await _user.Execute(new DeleteFolderRequest(x.Id), false).ConfigureAwait(true);
			else
				await _user.Execute(new DeleteFileRequest(x.Id), false).ConfigureAwait(true);
			Model.Content.Remove(x);
		}

		private async Task ChooseSorting()
		{
			var sortings = new (string Text, FolderSortOrders Order, SortDirs Dir)[]
			{
				(Resx.SR.Files_Index_Sorting_Name, FolderSortOrders.Name, SortDirs.Asc),
				(Resx.SR.Files_Index_Sorting_CreatedDesc, FolderSortOrders.Created, SortDirs.Desc),
				(Resx.SR.Files_Index_Sorting_CreatedAsc, FolderSortOrders.Created, SortDirs.Asc),
				(Resx.SR.Files_Index_Sorting_SizeDesc, FolderSortOrders.Size, SortDirs.Desc),
				(Resx.SR.Files_Index_Sorting_SizeAsc, FolderSortOrders.Size, SortDirs.Asc),
			};
			var picked = await Dialogs.ActionSheet(Resx.SR.Files_Index_Sorting_AlertTitle, Resx.SR.Alert_Confirm_Cancel, sortings.Select(x => x.Text).ToArray()).ConfigureAwait(true);
			var s = sortings.FirstOrDefault(x => x.Text == picked);
			if (s.Text == null)
				return;
			Model.Order = s.Order;
			Model.Dir = s.Dir;
			await DoRefresh().ConfigureAwait(false);
		}
	}
}

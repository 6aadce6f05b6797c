using System.Threading.Tasks;
using Api.Core;
using App.Extensions;
using App.Utils.Extensions;
using TelleTix.Core;
using TelleTix.Core.Model;
using TelleTix.Core.WmFiles;
using TelleTix.Extensions;
using TelleTix.Models.WmFiles;
using TelleTix.Pages;
using TelleTix.Views;
using TelleTix.ViewModels.Messages;
using Xamarin.Forms;

namespace TelleTix.ViewModels.WmFiles
{
	/// <summary>
	/// A file's details (name, size, sender, dates, description, link) with download, send and,
	/// for files with a preview, the preview; within a list (Context) the previous and next files
	/// open in its place. Opened with a file (Item) or by its id alone (a link).
	/// </summary>
	[RegisterViewAttribite(typeof(DetailsListPage<TelleTixDetailsListPageCellTemplateSelector>))]
	public class FileViewModel : DetailsViewModelBase
	{
		private readonly QuaritroUserModel _user;
		private readonly IFileDownloader _downloader;

		public string Id { get; set; }
		public string Folder { get; set; }
		public int Src { get; set; }
		public FileDetails Item { get; set; }
		public IFileContext Context { get; set; }

		public FileViewModel(QuaritroUserModel user, IFileDownloader downloader)
		{
			_user = user;
			_downloader = downloader;
			Title = Resx.SR.Files_Details;
		}

		protected override async Task LoadData(ApiRequestMode mode)
		{
			if (Item == null)
			{
				var m = await _user.WmFiles.GetFile(Id, Src, true).Get(mode).ConfigureAwait(true);
				Item = new FileDetails(m, Src);
			}

			Id = Item.WmFilesId;
			Title = Item.FileName;
			Fields.Clear();
			AddFieldIfNotEmpty(Resx.SR.Files_File_Name, Item.FileName, true);
			AddFieldIfNotEmpty(Resx.SR.Files_File_Size, Item.Size.Sizify());
			AddFieldIfNotEmpty(Resx.SR.Files_File_Sender, Item.SenderWmid == null ? null : Item.GetSenderCorrText());
			AddFieldIfNotEmpty(Resx.SR.Files_File_Created, Item.Created.FormatLocal());
			AddFieldIfNotEmpty(Resx.SR.Files_File_Updated, Item.Updated.FormatLocal());
			AddFieldIfNotEmpty(Resx.SR.Files_File_Description, Item.Description);
			AddFieldIfNotEmpty(Resx.SR.Files_File_Url, Item.WmFilesUrl, true);

			ToolbarItems.Clear();
			if (Item.CanDownload)
				ToolbarItems.Add(new ToolbarItem { Text = Resx.SR.Files_Download, Order = ToolbarItemOrder.Secondary, Command = new ApiCallCommand(Download) });
			if (Item.CanForward)
				ToolbarItems.Add(new ToolbarItem
				{
					Text = Resx.SR.Files_Send,
					Order = ToolbarItemOrder.Secondary,
					Command = new Command(async () => await Navigation.PushAsync<SendFile>((v, page) => v.File = Item).ConfigureAwait(false))
				});
			if (Item.HasAnyPreview())
				ToolbarItems.Add(new ToolbarItem
				{
					Text = Resx.SR.Files_Preview,
					Order = ToolbarItemOrder.Secondary,
					Command = new Command(async () => await Navigation.PushAsync<FileViewModelType>((v, page) =>
					{
						v.Context = Context;
						v.Folder = Folder;
						v.Src = Src;
						v.Item = Item;
					}).ConfigureAwait(false))
				});

			if (Context != null)
			{
				var (prev, next) = await Context.GetPrevNext(Item.WmFilesId).ConfigureAwait(true);
				AddNeighbour(Resx.SR.Files_Details_Previous, prev);
				AddNeighbour(Resx.SR.Files_Details_Next, next);
			}
		}

		private void AddNeighbour(string text, FileDetails f)
		{
			if (f == null)
				return;
			ToolbarItems.Add(new ToolbarItem
			{
				Text = text,
				Order = ToolbarItemOrder.Secondary,
				Command = new Command(async () =>
				{
					await Navigation.PushAsync<FileViewModel>((v, page) =>
					{
						v.Context = Context;
						v.Folder = Folder;
						v.Src = Src;
						v.Item = f;
					}, false).ConfigureAwait(true);
					await Navigation.RemoveAsync(this, false).ConfigureAwait(false);
				})
			});
		}

		private Task Download()
		{
			return _downloader.Download(Item.DownloadUrl, Item.FileName, Item.Size);
		}
	}
}

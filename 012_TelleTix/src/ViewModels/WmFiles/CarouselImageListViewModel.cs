using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Api.Core;
using App.Core.Share;
using App.Extensions;
using TelleTix.Core.Model;
using TelleTix.Core.WmFiles;
using TelleTix.Models.WmFiles;
using TelleTix.ViewModels.Messages;
using Xamarin.Forms;

namespace TelleTix.ViewModels.WmFiles
{
	/// <summary>
	/// Previews of files swiped through one by one: the files with a preview of the list the file
	/// was opened from (Context), or that file (Item) alone, starting at Item. The list's next page
	/// is fetched on reaching its end. Only the file shown plays its video; its name is the title,
	/// and the toolbar downloads or shares it.
	/// </summary>
	public class CarouselImageListViewModel : DataViewModelBase
	{
		private readonly IFileDownloader _downloader;
		private readonly IShare _share;
		private ObservableCollection<CarouselItem> _items;
		private CarouselItem _currentItem;
		private bool _isSwipable = true;

		public IFileContext Context { get; set; }
		public string Folder { get; set; }
		public int Src { get; set; }
		public FileDetails Item { get; set; }

		public ObservableCollection<CarouselItem> Items
		{
			get => _items;
			private set => SetProperty(ref _items, value);
		}

		public CarouselItem CurrentItem
		{
			get => _currentItem;
			set => SetProperty(ref _currentItem, value);
		}

		public bool IsSwipable
		{
			get => _isSwipable;
			set => SetProperty(ref _isSwipable, value);
		}

		public CarouselImageListViewModel(IFileDownloader downloader, QuaritroUserModel user, IShare share)
		{
			_downloader = downloader;
			_share = share;
			ToolbarItems.Add(new ToolbarItem { Text = Resx.SR.Files_Download, Order = ToolbarItemOrder.Secondary, Command = new Command(async () => await Download(false).ConfigureAwait(false)) });
			ToolbarItems.Add(new ToolbarItem { Text = Resx.SR.Share, Order = ToolbarItemOrder.Secondary, Command = new Command(async () => await Download(true).ConfigureAwait(false)) });
			this.MyWhenAnyPropertyChanged(nameof(CurrentItem)).Subscribe(async x => await OnCurrentChanged().ConfigureAwait(true));
		}

		protected override Task LoadData(ApiRequestMode mode)
		{
			var files = Previews();
			if (!files.Contains(Item))
				files.Insert(0, Item);
			Items = new ObservableCollection<CarouselItem>(files.Select(x => new CarouselItem(this, x, Src)));
			CurrentItem = Items.FirstOrDefault(x => x.Item.Equals(Item));
			return Task.CompletedTask;
		}

		private System.Collections.Generic.List<FileDetails> Previews()
		{
			if (Context == null)
				return new System.Collections.Generic.List<FileDetails>();
			Context.OnlyViewPreview = true;
			return Context.Content.Items.Where(x => !x.IsDir && x.HasAnyPreview()).ToList();
		}

		private async Task OnCurrentChanged()
		{
			var current = CurrentItem;
			if (current == null)
				return;
			foreach (var i in Items)
				i.SetCurrent(i == current);
			Item = current.Item;
			Title = Item.FileName;
			if (Context?.CanLoadMore == true && Items.IndexOf(current) == Items.Count - 1)
			{
				await Context.LoadMore().ConfigureAwait(true);
				foreach (var f in Previews().Where(f => Items.All(i => !i.Item.Equals(f))))
					Items.Add(new CarouselItem(this, f, Src));
			}
		}

		/// <summary>
		/// Saves the shown file, or (share) puts it in the cache and hands it to the share sheet.
		/// </summary>
		private async Task Download(bool share)
		{
			var f = Item;
			if (f == null || !(share ? f.CanShare : f.CanDownload))
				return;
			var r = await _downloader.Download(f.DownloadUrl, f.FileName, f.Size, share).ConfigureAwait(true);
			if (share && r?.Path != null)
				await _share.ShareFile(r.Path).ConfigureAwait(false);
		}
	}
}

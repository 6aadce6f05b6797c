/*
 * Turns one entry of a server folder listing into a bindable row. The constructor picks a folder
 * look or a file look. For files it derives the icon, preview, fallback image, size-and-date
 * details and a send command from a FileDetails built from Item. Navigate then routes a tap: a
 * supplied callback wins. Otherwise a folder pushes a FolderViewModel, and a file pushes one of
 * two file view models depending on whether a preview exists.
 */
using System;
using System.Windows.Input;
using App.Utils.Extensions;
using App.Extensions;
using Api.Core.Requests.WmFiles;
using IO.Swagger.Model;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using static TelleTix.ImageHelper;
using TelleTix.ViewModels.Messages;
using Xamarin.Forms;
using Uri = System.Uri;
using TelleTix.Core.Ioc;

namespace TelleTix.ViewModels.WmFiles
{
	public class ListItem : DetailsListItemBase
	{
        /// <summary>
        /// Only its FolderId is used, handed to the file view models as the parent folder.
        /// </summary>
        private readonly Models.WmFiles.FolderModel _vm;
        private readonly Func<ListItem, System.Threading.Tasks.Task> _navigate;

        private ImageSource errorImagePath;
		private ImageSource largeImagePath;
		private ImageSource ownerImagePath;
        private ICommand iconTapCommand;



        /// <summary>
        /// A row of the folder vm shows: folders by name, files with size and change date; a file
        /// row's icon sends it to a contact. navigate, when given, replaces the default opening.
        /// </summary>
        public ListItem(Models.WmFiles.FolderModel vm, TalvoTorWebModelsWmFilesFolderContentModel item, Func<ListItem, System.Threading.Tasks.Task> navigate = null)
        {
            _vm = vm;
            _navigate = navigate;
            Item = item;
            Id = item.Id;
            Text = item.Name;
            if (item.IsDir)
            {
                ImagePath = ImageHelper.Files.Folder;
            }
            else
            {
                var f = FileData;
                ImagePath = f.Icon;
                // Shows the preview when one exists, else the file-type picture. ErrorImagePath
                // keeps the file-type picture as the fallback.
                LargeImagePath = f.HasAnyPreview() ? f.Preview : f.FileTypeImage;
                ErrorImagePath = f.FileTypeImage;
                // Updated is used when set and Created otherwise, so a file never edited shows its
                // creation date.
                Details = $"{item.Size.Sizify()}, {(item.Updated ?? item.Created).FormatLocal()}";
                IconTapCommand = SendFile();
            }
        }

        /// <summary>
        /// The command casts its parameter to ListItem, so the binding must pass the row itself as
        /// the command parameter.
        /// </summary>
        private static ICommand SendFile()
          => new Command(async x =>
          {
              var p = x as ListItem;
              await Navigation.PushAsync<WmFiles.SendFile>(
                 (v, page) =>
                 {
                     v.File = p.FileData;
                 }).ConfigureAwait(false);
          });

        public ImageSource ErrorImagePath
		{
			get { return errorImagePath; }
			set { SetProperty(ref errorImagePath, value); }
		}

		public ImageSource LargeImagePath
		{
			get { return largeImagePath; }
			set { SetProperty(ref largeImagePath, value); }
		}

		public bool IsFolderSelectMode { get; set; }

		protected override System.Threading.Tasks.Task Navigate()
		{
			// A supplied callback replaces all default routing, folders included.
			if (_navigate != null)
			{
				return _navigate(this);
			}

			if (Item.IsDir)
			{
				return Navigation.PushAsync<FolderViewModel>(
					(v, page) =>
					{
						v.FolderId = Item.Id;
						v.FolderName = Item.Name;
					});
			}

			if (Item.HasAnyPreview())
			{
				return Navigation.PushAsync<FileViewModelType>(
					(v, page) =>
					{
						v.Folder = _vm.FolderId;
						v.Item = FileData;
					}
				);
			}

			return Navigation.PushAsync<FileViewModel>(
				(v, page) =>
				{
					v.Folder = _vm.FolderId;
					v.Item = FileData;
				});
		}

		public ImageSource OwnerImagePath
		{
			get { return ownerImagePath; }
			set { SetProperty(ref ownerImagePath, value); }
		}

        public ICommand IconTapCommand
        {
            get { return iconTapCommand; }
            set { SetProperty(ref iconTapCommand, value); }
        }

        public string Id { get; set; }

        public TalvoTorWebModelsWmFilesFolderContentModel Item { get; set; }

        /// <summary>
        /// A new FileDetails is built on every read, with 0 as its second argument, so nothing is
        /// cached between uses.
        /// </summary>
        private FileDetails FileData => new FileDetails(Item, 0);

		public override bool Equals(object obj)
		{
			var other = obj as ListItem;
			if (other == null)
			{
				return false;
			}

			// Rows count as equal when Id, Name and IsPaid match. A renamed row, or one whose paid
			// state changed, compares as different.
			return Id == other.Id && Item.Name == other.Item.Name && Item.IsPaid == other.Item.IsPaid;
		}

		public override int GetHashCode()
		{
			// Every instance gets the same hash, which stays consistent with Equals whatever
			// values the settable fields hold.
			return 0;
		}
	}
}

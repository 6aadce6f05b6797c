/*
 * Models a swipeable image gallery. Each `ImagesCarouselItem` wraps one URL and carries its own
 * load commands, zoom and pan flags, and loaded state. `ImagesCarouselViewModel.LoadData` builds
 * one item per URL in `Context`, or a single item from `Url`, and selects the item whose URL
 * matches `Url`. Each item forwards its `IsSwipable` value to the carousel, so the item shown can
 * turn swiping of the whole carousel on or off.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using TelleTix.Core;
using TelleTix.Core.Dialogs;
using Xamarin.Forms;
using System.Reactive.Linq;
using App.Extensions;
using System.Collections.ObjectModel;
using System.Linq;
using Api.Core;

namespace TelleTix.ViewModels
{
	public class ImagesCarouselItem : ObservableObject
	{
		public ImagesCarouselItem(ImagesCarouselViewModel vm, string url)
		{
            isSwipable = true;
			Url = url;
			// The string is turned into an image source by `ImageSource`'s implicit conversion
			// from string.
			Source = url;
			ImageLoadingErrorCommand = new Command(() =>
			{
				Device.BeginInvokeOnMainThread(() =>
				{
					UserDialogsHelper.ToastError(Resx.SR.Files_Preview_FailedToLoadImage, 
												 2000);	
				});
				// Set on failure too, so `ImageLoaded` ends up true either way.
				ImageLoaded = true;
			});
			ImageLoadingSuccessCommand = new Command(() =>
			{
				ImageLoaded = true;			
			});
			IsScalable = true;
			IsMovable = true;
			PreviewVisible = true;

			// Each change of this item's `IsSwipable` is copied to the parent carousel's
			// `IsSwipable`.
			this.MyWhenAnyPropertyChanged(nameof(IsSwipable))
			    .Subscribe(x => vm.IsSwipable = x.IsSwipable);
		}

		public string Url { get; set; }

		/// <summary>
		/// Items are equal by URL alone. The constant hash code stays consistent with that, since
		/// `Url` is settable.
		/// </summary>
		public override bool Equals(object obj)
		{
			var i = obj as ImagesCarouselItem;
			return i != null && Url == i.Url;
		}

		public override int GetHashCode()
		{
			return 0;
		}

		private ImageSource source;
		public ImageSource Source
		{
			get { return source; }
			set { SetProperty(ref source, value); }
		}

		private bool isSwipable;
		public bool IsSwipable
		{
			get { return isSwipable; }
			set { SetProperty(ref isSwipable, value); }
		}

		private bool isScalable;
		public bool IsScalable
		{
			get { return isScalable; }
			set { SetProperty(ref isScalable, value); }
		}

		private bool isMovable;
		public bool IsMovable
		{
			get { return isMovable; }
			set { SetProperty(ref isMovable, value); }
		}

		private bool previewVisible;
		public bool PreviewVisible
		{
			get { return previewVisible; }
			set { SetProperty(ref previewVisible, value); }
		}

		private bool imageLoaded;
		public bool ImageLoaded
		{
			get { return imageLoaded; }
			set { SetProperty(ref imageLoaded, value); }
		}

		private ICommand imageLoadingErrorCommand;
		public ICommand ImageLoadingErrorCommand
		{
			get { return imageLoadingErrorCommand; }
			set { SetProperty(ref imageLoadingErrorCommand, value); }
		}

		private ICommand imageLoadingSuccessCommand;
		public ICommand ImageLoadingSuccessCommand
		{
			get { return imageLoadingSuccessCommand; }
			set { SetProperty(ref imageLoadingSuccessCommand, value); }
		}
	}

	public class ImagesCarouselViewModel : DataViewModelBase
	{
		ReadOnlyObservableCollection<ImagesCarouselItem> _items;
		public ReadOnlyObservableCollection<ImagesCarouselItem> Items
        {
            get => _items;
			private set => SetProperty(ref _items, value);
		}

		ImagesCarouselItem currentItem;
		public ImagesCarouselItem CurrentItem 
		{ 
			get { return currentItem; }
			set { SetProperty(ref currentItem, value); }
		}

		public string Url { get; set; }

        public System.Collections.Generic.List<string> Context { get; set; }

		public ImagesCarouselViewModel()
		{
			isSwipable = true;
            ShowAllFabMenuItems = true;

			// Until the first match has been applied, any change of `CurrentItem` is overridden
			// with the item whose URL equals `Url`, for example when the view resets the position
			// to the first item. After that, changes pass through. Writing `CurrentItem` here
			// raises this handler again, but by then the flag is set. If no item matches, the
			// override keeps being attempted.
			this.MyWhenAnyPropertyChanged(nameof(CurrentItem))
			    .Subscribe(x => 
                {
                    if(!_firstItemSet)
                    {
                        var item = Items?.FirstOrDefault(i => i.Url == Url);
                        if(item != null)
                        {
                            _firstItemSet = true;
						    x.CurrentItem = item;
                        }
                    };
                });
            AllowMenuGesture(allow: false);
		}

        public override void OnDetached()
        {
            base.OnDetached();
            AllowMenuGesture(allow: true);
        }

        private static void AllowMenuGesture(bool allow)
        {
        }

		protected override Task LoadData(ApiRequestMode mode)
		{
			// Without `Context`, the carousel shows only `Url`. Example: `Context` = [a, b, c] and
			// `Url` = b gives three items with b current. If `Url` is not in `Context`,
			// `CurrentItem` is null.
			var c = Context; if(c == null) { c = new System.Collections.Generic.List<string>(); c.Add(Url); };

			var all = c.Select(x => new ImagesCarouselItem(this, x)).ToList();

			// This runs before `Items` is replaced. On the first load `Items` is still null, so
			// the subscription above finds nothing and the view's later selection triggers it
			// instead.
			CurrentItem = all?.FirstOrDefault(i => i.Url == Url);

            var collection = new ObservableCollection<ImagesCarouselItem>(all);
            // Each load builds new items and a new read-only wrapper, so the view rebinds to a
            // fresh collection instead of receiving per-item changes.
            Items = new ReadOnlyObservableCollection<ImagesCarouselItem>(collection);
            return Task.CompletedTask;
		}

        bool _firstItemSet;
		bool isSwipable;
		public bool IsSwipable
		{
			get { return isSwipable; }
			set { SetProperty(ref isSwipable, value); }
		}
	}
}

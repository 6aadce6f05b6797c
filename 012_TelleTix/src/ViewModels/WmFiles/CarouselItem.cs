/*
 * Holds one file in a carousel of previews and exposes bindable state for showing it. The
 * constructor chooses a video preview when the file has one, otherwise an image preview. For
 * images, ImageLoaded is set later by the success or error command. Changes to IsSwipable are
 * copied to the parent carousel view model. The video source is exposed only while SetCurrent
 * marks the item as current.
 */
using System.Windows.Input;
using TelleTix.Core;
using TelleTix.ViewModels.Messages;
using Xamarin.CommunityToolkit.Core;
using Xamarin.Forms;
using TelleTix.Core.Dialogs;
using System.Reactive.Linq;
using System;
using App.Extensions;

namespace TelleTix.ViewModels.WmFiles
{
	public class CarouselItem : ObservableObject
	{
		public CarouselItem(CarouselImageListViewModel vm,FileDetails item, int src)
		{
			// Written to the field directly, so no change notification is raised during
			// construction.
			isSwipable = true;

			Item = item;

			VideoSource = null;

			VideoPreviewVisible = false;

			ImagePreviewVisible = false;

			ImageLoaded = false;

			// The toast appears only for image previews. ImageLoaded is still set to true, so a
			// failed load also ends the loading state.
			ImageLoadingErrorCommand = new Command(() =>
			{
				if (ImagePreviewVisible)
				{
					Device.BeginInvokeOnMainThread(() =>
                    {
						UserDialogsHelper.ToastError(Resx.SR.Files_Preview_FailedToLoadImage, 2000);
					});
					ImageLoaded = true;
				}
			});

			ImageLoadingSuccessCommand = new Command(() =>
			{
				ImageLoaded = true;
			});

			// Video takes priority. ImageLoaded is true at once because no image will load, and
			// Source stays null.
			if (Item.HasVideoPreview)
			{
				// Kept in the inner field; VideoSource stays null until SetCurrent(true).
				videosourceInner = MediaSource.FromUri(Item.VideoUrl);
				VideoPreviewVisible = true;
				ImageLoaded = true;
			}
			else if (Item.HasImagePreview)
			{
				Source = Item.LargePreview;
				IsScalable = true;
				IsMovable = true;
				ImagePreviewVisible = true;
			}

			// Each later change of IsSwipable is copied to the parent view model's IsSwipable.
			this.MyWhenAnyPropertyChanged(nameof(IsSwipable))
				.Subscribe(x=>vm.IsSwipable = x.IsSwipable);
		}

		/// <summary>
		/// Only the current item exposes its video. Others get null, and image-only items are left
		/// unchanged.
		/// </summary>
		public void SetCurrent(bool current)
		{
			if (videosourceInner != null)
			{
				VideoSource = current ? videosourceInner : null;
			}
		}

		/// <summary>
		/// Two items are equal when their FileDetails are equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			return obj is CarouselItem s && Item.Equals(s.Item);
		}

		/// <summary>
		/// A constant hash keeps GetHashCode consistent with Equals, because equal items always get
		/// the same value.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		public FileDetails Item { get; set; }

		private ImageSource source;
		public ImageSource Source
		{
			get => source;
			set => SetProperty(ref source, value);
		}

		private MediaSource videosourceInner;
		private MediaSource videosource;
		public MediaSource VideoSource
		{
			get => videosource;
			set => SetProperty(ref videosource, value);
		}

		private bool isSwipable;
		private bool isScalable;
		private bool isMovable;
		private bool _imagePreviewVisible;
		private bool _videoPreviewVisible;
		private bool imageLoaded;
		private ICommand imageLoadingErrorCommand;
		private ICommand imageLoadingSuccessCommand;

		public bool IsSwipable
		{
			get => isSwipable;
			set => SetProperty(ref isSwipable, value);
		}

		public bool IsScalable
		{
			get => isScalable;
			set => SetProperty(ref isScalable, value);
		}

		public bool IsMovable
		{
			get => isMovable;
			set => SetProperty(ref isMovable, value);
		}

		public bool ImagePreviewVisible
		{
			get => _imagePreviewVisible;
			set => SetProperty(ref _imagePreviewVisible, value);
		}

		public bool VideoPreviewVisible
		{
			get => _videoPreviewVisible;
			set => SetProperty(ref _videoPreviewVisible, value);
		}

		public bool ImageLoaded
		{
			get => imageLoaded;
			set => SetProperty(ref imageLoaded, value);
		}

		public ICommand ImageLoadingErrorCommand
		{
			get => imageLoadingErrorCommand;
			set => SetProperty(ref imageLoadingErrorCommand, value);
		}

		public ICommand ImageLoadingSuccessCommand
		{
			get => imageLoadingSuccessCommand;
			set => SetProperty(ref imageLoadingSuccessCommand, value);
		}
	}
}

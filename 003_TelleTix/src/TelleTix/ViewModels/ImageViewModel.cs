/*
 * A view model for a single zoomable image page. It holds the image source and the scale, pan and
 * preview flags. The view invokes either load command, each of which sets `ImageLoaded`; the error
 * path also shows a toast. Before each base load, `LoadData` installs either a single main fab
 * action or a menu of fab items.
 */
using System.Reactive.Linq;
using System.Windows.Input;
using TelleTix.Core.Dialogs;
using TelleTix.Extensions;
using Xamarin.Forms;
using Api.Core;
using DynamicData;

namespace TelleTix.ViewModels
{
    public class ImageViewModel : DataViewModelBase
	{
		public ImageViewModel()
		{
			Title = "";
            ShowAllFabMenuItems = true;

            ImageLoadingErrorCommand = new Command(() =>
            {
                // The toast is posted to the main thread because the error command may be raised
                // off it. `ImageLoaded` is still set, so it becomes true whether or not the image
                // loaded.
                Device.BeginInvokeOnMainThread(() =>
                {
                    Dialogs.ToastError(Resx.SR.Files_Preview_FailedToLoadImage,
                                       2000);
                });
                ImageLoaded = true;
            });
            ImageLoadingSuccessCommand = new Command(() =>
            {
                ImageLoaded = true;
            });
            IsScalable = true;
            IsMovable = true;
            PreviewVisible = true;
		}

		protected override System.Threading.Tasks.Task LoadData(ApiRequestMode mode)
		{
            // `MainFab` takes priority, and `FabMenu` is used only when there is no main fab. A
            // `MainFab.Command` that is not a Xamarin `Command` is passed on as null.
            if(MainFab != null)
            {
                AddMainAction(MainFab.Detail, MainFab.ImageName, MainFab.Command as Command);
            }
            else if(FabMenu?.Length > 0)
            {
                // The count check stops a repeated load, such as a refresh, from adding the menu
                // items a second time.
                if(FabMenuItems.Count == 0)
                    FabMenuItems.AddRange(FabMenu);
            }
            return base.LoadData(mode);
		}

        public TelleTix.Pages.FabMenuItem[] FabMenu { get; set; }
        public TelleTix.Pages.FabMenuItem MainFab { get; set; }

		private Xamarin.Forms.ImageSource source;
		public ImageSource Source
		{
			get { return source; }
			set { SetProperty(ref source, value); }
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
}

/*
 * Builds a square upload-status control of the given size. A retry button, a progress ring, a
 * waiting spinner and a cancel cross share one grid cell, and the model's visibility flags decide
 * which of them show. The retry button, the cancel cross and a tap anywhere on the grid all run
 * UploadStatusImageCommand.
 */
using App.Controls;
using FFImageLoading.Transformations;
using TelleTix.ViewModels.Messages;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;

namespace TelleTix.Views.Messages.Cells
{
	public class FileStateView : Grid
	{
		public FileStateView(int size)
		{
			var retryButton = new SimpleImageButton(size, size)
			{
				Source = ImageHelper.Buttons.Retry,
			};
			retryButton.SetBinding(IsVisibleProperty, nameof(FileAttachement.RetryImageVisible));
			retryButton.SetBinding(Pages.TappableRoundBtn.CommandProperty, nameof(FileAttachement.UploadStatusImageCommand));

			// The cancel cross is half the cell and centred, so it sits inside the ring; for a
			// size of 40 it is 20 by 20.
			var cancelSize   = size / 2;
			var cancelButton = new SimpleImageButton(cancelSize, cancelSize)
			{
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions   = LayoutOptions.Center,
				Source            = ImageHelper.Buttons.CancelCross,
			};
			cancelButton.SetBinding(IsVisibleProperty, nameof(FileAttachement.CancelButtonVisible));
			cancelButton.SetBinding(Pages.TappableRoundBtn.CommandProperty, nameof(FileAttachement.UploadStatusImageCommand));

			var waitingForProgress = new ActivityIndicator
			{
				Color         = GuiHelper.Colors.Accent,
				WidthRequest  = size,
				HeightRequest = size,
				VerticalOptions = LayoutOptions.Center,
				IsRunning = true
			};

			waitingForProgress.SetBinding(IsVisibleProperty, nameof(FileAttachement.WaitingForUploadVisible));

			VerticalOptions   = LayoutOptions.Center;
			HorizontalOptions = LayoutOptions.Center;

			WidthRequest      = size;
			HeightRequest     = size;
			
			// One fixed cell of exactly size by size, so every child is stacked in the same place.
			ColumnDefinitions.Add(new ColumnDefinition{Width = size});
			RowDefinitions.Add(new RowDefinition{Height = size});

			// Children added later draw on top, so the cancel cross stays above the ring and the
			// spinner.
			this.Add(retryButton, 0, 0);
			this.Add(CreateProgress(size), 0, 0);
			this.Add(waitingForProgress, 0, 0);
			this.Add(cancelButton, 0, 0);

			// This tap recognizer sends no parameter to the command.
			var tap = new TapGestureRecognizer();
			tap.SetBinding(TapGestureRecognizer.CommandProperty, nameof(FileAttachement.UploadStatusImageCommand));

			GestureRecognizers.Add(tap);
		}

		private View CreateProgress(int size)
		{
			// The ring is 6 units smaller than the cell, so with a size of 40 it measures 34 by
			// 34.
			var ring = new global::App.Core.Common.Controls.ProgressRing()
			{
				ProgressColor = GuiHelper.Colors.Accent,
				RingThickness = 3.5,
				RingProgressColor = GuiHelper.Colors.Accent,
				RingBaseColor = GuiHelper.Colors.Accent.WithAlpha(0.35),
				WidthRequest = size-6,
				HeightRequest = size-6,
				VerticalOptions = LayoutOptions.Center,
			};

			ring.SetBinding(IsVisibleProperty, nameof(FileAttachement.UploadProgressVisible));
			// UploadProgress drives the ring through ProgressBar's Progress property.
			ring.SetBinding(ProgressBar.ProgressProperty, nameof(FileAttachement.UploadProgress));
			return ring;
		}
	}
}

/*
 * Builds a date range picker: a calendar icon, a start date picker, a dash and an end date picker,
 * placed in a wrapping FlexLayout so the pieces can flow onto a new line on narrow widths. The two
 * pickers bind Date to From and To on the binding context, and both bind MaximumDate to MaxDate.
 * Both share a fixed minimum date of 1 January 1998. Each picker is wrapped in a
 * FormInputCornerWrapper inside a HorizontalStack.
 */
using Xamarin.Forms;
using App.Core.Controls;
using static TelleTix.GuiHelper;
using static TelleTix.ImageHelper;
using TelleTix.Pages;
using System;

namespace TelleTix.Controls
{
	public class TelleTixDateRangeSelector : Xamarin.Forms.FlexLayout
	{
		/// <summary>
		/// Centers the calendar icon in a square container whose side is
		/// Styling.ListItemActionFrameImageSize. Margins of 10 on the right and 5 at the bottom
		/// separate it from the start picker.
		/// </summary>
		static Xamarin.Forms.View GetCalendarImage()
		{
			var contentView = new Xamarin.Forms.ContentView();

			var contentImageSize = Styling.ListItemActionFrameImageSize;

			contentView.WidthRequest = contentImageSize;
			contentView.HeightRequest = contentImageSize;

			contentView.Margin = new Xamarin.Forms.Thickness(0, 0, 10, 5);

			// The image is the container size scaled by ListItemActionFrameInnerImageSizeKoeff.
			// For instance, a container of 40 with a factor of 0.5 would give a 20-unit image
			// centered in the 40-unit box.
			var imageSize = contentImageSize * Styling.ListItemActionFrameInnerImageSizeKoeff;

			var image = new Xamarin.Forms.Image
			{
				Source = Icons.Calendar,
				HeightRequest = imageSize,
				WidthRequest = imageSize,
				Aspect = Xamarin.Forms.Aspect.AspectFit,
				VerticalOptions = Xamarin.Forms.LayoutOptions.Center,
				HorizontalOptions = Xamarin.Forms.LayoutOptions.Center
			};

			contentView.Content = image;

			return contentView;
		}

		static Xamarin.Forms.View GetDashImage()
		{
			// The dash is 10 units with a margin of 10/2 = 5 on each side, plus 5 at the bottom to
			// match the bottom margin of the picker stacks.
			var imageSize = 10;

			var image = new Xamarin.Forms.Image
			{
				Source = Icons.Dash,
				HeightRequest = imageSize,
				WidthRequest = imageSize,
				Aspect = Xamarin.Forms.Aspect.AspectFit,
				VerticalOptions = Xamarin.Forms.LayoutOptions.CenterAndExpand,
				Margin = new Xamarin.Forms.Thickness(imageSize/2, 0, imageSize/2, 5)
			};

			return image;
		}

		public TelleTixDateRangeSelector()
		{
			Margin = new Xamarin.Forms.Thickness(20, 5, 20, 0);
			Wrap = Xamarin.Forms.FlexWrap.Wrap;
			JustifyContent = Xamarin.Forms.FlexJustify.Start;
			AlignItems = Xamarin.Forms.FlexAlignItems.Center;
			HorizontalOptions = Xamarin.Forms.LayoutOptions.Center;

			var startDatePicker = new Xamarin.Forms.DatePicker()
			{
				BackgroundColor = Xamarin.Forms.Color.Transparent,

				HeightRequest = Styling.FormInputHeight,

				FontFamily = Styling.FormInputFontFamily,
				FontSize = Styling.FormInputTextSize,
				TextColor = Colors.InputTextColor
			};

			// Each picker is limited only by MaxDate and the fixed minimum. This view does not
			// constrain the two pickers against each other.
			startDatePicker.SetBinding(Xamarin.Forms.DatePicker.MaximumDateProperty, "MaxDate");
			startDatePicker.SetBinding(Xamarin.Forms.DatePicker.DateProperty, "From");
			startDatePicker.MinimumDate = new DateTime(1998, 1, 1);

			var endDatePicker = new Xamarin.Forms.DatePicker()
			{
				BackgroundColor = Xamarin.Forms.Color.Transparent,

				HeightRequest = Styling.FormInputHeight,

				FontFamily = Styling.FormInputFontFamily,
				FontSize = Styling.FormInputTextSize,
				TextColor = Colors.InputTextColor
			};

			endDatePicker.SetBinding(Xamarin.Forms.DatePicker.MaximumDateProperty, "MaxDate");
			endDatePicker.SetBinding(Xamarin.Forms.DatePicker.DateProperty, "To");
			endDatePicker.MinimumDate = new DateTime(1998, 1, 1);

			var startDatePickerWrapper = new FormInputCornerWrapper(startDatePicker)
			{
				HorizontalOptions = Xamarin.Forms.LayoutOptions.Start
			};

			// The wrapping stack adds a 5-unit bottom margin, lining the picker up with the icon
			// and dash margins.
			var startDatePickerWrapperStack = new global::App.Core.Controls.HorizontalStack(startDatePickerWrapper)
			{
				Margin = new Xamarin.Forms.Thickness(0, 0, 0, 5)
			};

			var endDatePickerWrapper = new FormInputCornerWrapper(endDatePicker)
			{
				HorizontalOptions = Xamarin.Forms.LayoutOptions.Start
			};

			var endDatePickerWrapperStack = new global::App.Core.Controls.HorizontalStack(endDatePickerWrapper)
			{
				Margin = new Xamarin.Forms.Thickness(0, 0, 0, 5)
			};

			// The children are added in the order icon, start, dash, end. With Wrap on, a line
			// break can fall between any two of them.
			Children.Add(GetCalendarImage());
			Children.Add(startDatePickerWrapperStack);
			Children.Add(GetDashImage());
			Children.Add(endDatePickerWrapperStack);

		}
	}
}

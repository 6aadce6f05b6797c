/*
 * Builds the reusable pieces of list rows: a group header view and its cell, title, detail, date
 * and subdetail labels, and item and status images. Each constructor sets a fixed look from
 * Styling and Colors. It then binds content to a named property of whatever binding context the
 * row receives, such as Title, FormattedText, FormattedDetails, DateText, ImagePath or
 * StatusImage. Several pieces also bind IsVisible to the same property through a converter, so
 * they show or hide with their data. No state is shared beyond the static styling values.
 */
using System;
using App;
using App.Controls;
using Xamarin.Forms;
using TelleTix.Controls;
using TelleTix.Converters;
using FFImageLoading.Forms;
using static TelleTix.GuiHelper;
using TelleTix.Models;

namespace TelleTix.Cells
{
	public abstract class DetailsFieldViewCellBase : NavigatableListItemCell
	{
		/// <summary>
		/// Hides the base LeftMargin with 20 plus the list image size. For example, an image size
		/// of 40 gives 60.
		/// </summary>
		public new static double LeftMargin => 20 + Styling.ListItemImageSize;

		/// <summary>
		/// The hint image is square and centred vertically, and its source comes from the bound
		/// LabelFormats through LabelFormatsConverter.
		/// </summary>
		protected MyCachedImage CreateHintImage()
		{
			// The image is scaled to the detail text so it lines up with it. For example, a detail
			// font size of 14 gives a 21 by 21 image.
			var size = Styling.ListItemDetailFontSize * 1.5;
			var image = new MyCachedImage
			{
				HeightRequest = size,
				WidthRequest = size,
				VerticalOptions = LayoutOptions.Center
			};
			image.SetBinding(CachedImage.SourceProperty, "LabelFormats", converter: InstancedValueConverter<LabelFormatsConverter>.Instance);

			return image;
		}

		/// <summary>
		/// Nothing in this class assigns these two labels, so they stay null until a derived cell
		/// sets them.
		/// </summary>
		protected Label _detail;
		protected Label _title;
	}

	public class GroupHeaderView : ContentView
	{
		/// <summary>
		/// Default padding is 16 dp on the left, converted to Xamarin units, and 15 on top, with 5
		/// on the right and bottom.
		/// </summary>
		public GroupHeaderView() : this(new Thickness(DpHelper.ToXamSize(16), 15, 5, 5))
		{
		}

		public GroupHeaderView(Thickness padding)
		{
			const int imageSize = 20;
			var imageContent = new Image
			{
				VerticalOptions = LayoutOptions.Center,
				WidthRequest = imageSize,
				HeightRequest = imageSize,
				Margin = new Thickness(0, 0, 10, 0)
			};

			// A tap on the icon runs the context's IconTapCommand with its
			// IconTapCommandParameter. Both are bound, so they change with each group.
			var gesture = new TapGestureRecognizer();
			gesture.SetBinding(TapGestureRecognizer.CommandProperty, "IconTapCommand");
			gesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, "IconTapCommandParameter");
			imageContent.GestureRecognizers.Add(gesture);

			// The icon's visibility and its source both follow Icon, visibility through
			// NotNullConverter.
			imageContent.SetBinding(IsVisibleProperty, "Icon", converter: InstancedValueConverter<NotNullConverter>.Instance);
			imageContent.SetBinding(Image.SourceProperty, "Icon");

			var label = new Label
			{
				VerticalOptions = LayoutOptions.Center,
				LineBreakMode = LineBreakMode.NoWrap,
				FontSize = Styling.GroupHeaderFontSize,
				FontFamily = Styling.FontFamily,
				TextColor = Colors.GroupHeaderFontColor
			};
			label.SetBinding(Label.TextProperty, "Title");

			// The title takes all remaining width in column 0. The icon sits in an auto-sized
			// column 1 at the right end.
			var grid = new Grid
			{
				RowDefinitions = new RowDefinitionCollection
				{
					new RowDefinition {Height = new GridLength(1, GridUnitType.Star)}
				},
				ColumnDefinitions = new ColumnDefinitionCollection
				{
					new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)},
					new ColumnDefinition {Width = new GridLength(1, GridUnitType.Auto)}
				},
				ColumnSpacing = 5,
				RowSpacing = 0
			};
			grid.Add(label, 0);
			grid.Add(imageContent, 1);

			Padding = padding;

			Content = grid;

			BackgroundColor = Colors.GroupHeaderBackgroundColor;

			// The header's requested height is derived from Title through
			// EmptyToZeroHeightConverter, so the whole header's size depends on its title value.
			this.SetBinding(HeightRequestProperty, "Title", converter: InstancedValueConverter<EmptyToZeroHeightConverter>.Instance);
		}
	}

	/// <summary>
	/// A header cell with no extra behaviour: the base constructor puts a new GroupHeaderView in
	/// it.
	/// </summary>
	public class GroupHeaderCell : CellForView<GroupHeaderView>
	{
	}

	public class ActionListItemDetailsLabel : Label
	{
		public ActionListItemDetailsLabel()
		{
            // Single-line subdetails, anchored to the top of its row.
            LineBreakMode = LineBreakMode.NoWrap;
            FontSize = Styling.SubdetailsFontSize;
			FontFamily = Styling.FontFamilyLight;
            TextColor = Colors.ListItemSubdetailsTextColor;
			VerticalOptions = LayoutOptions.Start;

			this.SetBinding(FormattedTextProperty, "FormattedDetails");
            // Shown or hidden according to FormattedDetails through NotEmptyConverter.
            this.SetBinding(IsVisibleProperty, "FormattedDetails", converter: InstancedValueConverter<NotEmptyConverter>.Instance);
		}
	}

	public class ActionListItemTitleLabel : Label
	{
        /// <summary>
        /// Uses FormattedText as the default binding path.
        /// </summary>
        public ActionListItemTitleLabel() : this("FormattedText")
        {
        }

        /// <summary>
        /// b is the binding path for FormattedText, so callers can point the title at any property
        /// of the context.
        /// </summary>
        public ActionListItemTitleLabel(String b)
        {
            VerticalOptions = LayoutOptions.Center;
            LineBreakMode = LineBreakMode.NoWrap;
            FontSize = Styling.ListItemTitleFontSize;
            FontFamily = Styling.FontFamily;
            TextColor = Colors.MenuItemTextColor;

            this.SetBinding(FormattedTextProperty, b);
        }
	}

	public class DetailsListTitleLabel : Label
	{
        public DetailsListTitleLabel()
        {
            LineBreakMode = Styling.TailTrunctionLineBreakMode;
            FontFamily = Styling.FontFamily;
            FontSize = Styling.ListItemTitleFontSize;
            TextColor = Colors.DetailsListItemTitleTextColor;

            this.SetBinding(TextProperty, "Label");
        }
	}

	public class ListItemCachedImage : MyCachedImage
	{
		/// <summary>
		/// With no margin argument, the margin is the default Thickness with zero on all sides.
		/// </summary>
		public ListItemCachedImage(double size, Thickness margin = default)
		{
			VerticalOptions = LayoutOptions.Center;
			HeightRequest = size;
			WidthRequest = size;
			Margin = margin;

			// Cache duration, source, error command and transformations all come from the binding
			// context. The transformations are derived from ImagePath through
			// ListItemImageTransformationConverter.
			this.SetBinding(CacheDurationProperty, "ImageCacheDuration");
			this.SetBinding(SourceProperty, "ImagePath");
			this.SetBinding(ErrorCommandProperty, "ImageLoadErrorCommand");
			this.SetBinding(TransformationsProperty, "ImagePath", converter: InstancedValueConverter<ListItemImageTransformationConverter>.Instance);
		}
	}

	public class ListItemDateLabel : Label
	{
        public ListItemDateLabel()
        {
            LineBreakMode = LineBreakMode.NoWrap;
            FontSize = Styling.ListItemDateFontSize;
			FontFamily = Styling.FontFamilyLight;
            TextColor = Colors.ListItemDateTextColor;
			VerticalOptions = LayoutOptions.Start;

			// The text and the visibility both follow DateText, visibility through
			// NotEmptyConverter.
			this.SetBinding(TextProperty, "DateText");
            this.SetBinding(IsVisibleProperty, "DateText", converter: InstancedValueConverter<NotEmptyConverter>.Instance);
		}
	}

	/// <summary>
	/// Derives from MaxLinesLabel and truncates at the tail, so long details are cut rather than
	/// wrapped without end.
	/// </summary>
	public class ListItemDetailLabel : MaxLinesLabel
	{
		public ListItemDetailLabel()
		{
			LineBreakMode = Styling.TailTrunctionLineBreakMode;
			FontFamily = Styling.FontFamily;
            FontSize = Styling.ListItemDetailFontSize;
            TextColor = Colors.ListItemDetailTextColor;

			this.SetBinding(FormattedTextProperty, "FormattedDetails");
		}
	}

	/// <summary>
	/// A plain Image bound to ImagePath, without the caching, retry or transformation bindings of
	/// ListItemCachedImage.
	/// </summary>
	public class ListItemImage : Image
	{
		public ListItemImage(double size, Thickness margin)
		{
			VerticalOptions = LayoutOptions.Center;
			HeightRequest = size;
			WidthRequest = size;
			Margin = margin;

			this.SetBinding(SourceProperty, "ImagePath");
		}
	}

	public class ListItemTitleLabel : Label
	{
		public ListItemTitleLabel()
		{
			LineBreakMode = Styling.TailTrunctionLineBreakMode;
            FontSize = Styling.ListItemTitleFontSize;
            FontFamily = Styling.FontFamily;
            TextColor = Colors.ListItemTitleTextColor;

			this.SetBinding(FormattedTextProperty, "FormattedText");
		}
	}

	public class StatusImage : Image
	{
        /// <summary>
        /// A square status icon. Its source and its visibility both follow StatusImage, visibility
        /// through NotNullConverter.
        /// </summary>
        public StatusImage(double size, Thickness margin)
        {
            VerticalOptions = LayoutOptions.Center;
            WidthRequest = size;
            HeightRequest = size;
            Margin = margin;

            this.SetBinding(SourceProperty, "StatusImage");
            this.SetBinding(IsVisibleProperty, "StatusImage", converter: InstancedValueConverter<NotNullConverter>.Instance);
        }
	}
}

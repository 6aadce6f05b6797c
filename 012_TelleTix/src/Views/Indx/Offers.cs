/*
 * Builds the offers page by stacking a title block, a column header, the list and an empty view.
 * The title grid shows the tool image and name, TotalLeft under the name, WmzBalance at the top
 * right and a separator across its last row. The image and the name share one tap recognizer bound
 * to ToolDetailsCommand. The header grid shows LeftHeader and RightHeader over a separator and is
 * bound to IsListEmpty through NotConverter, which hides it when the list is empty.
 */
using TelleTix.Controls;
using TelleTix.Converters;
using TelleTix.Pages;
using Xamarin.Forms;
using OffersViewModel = TelleTix.ViewModels.Indx.Offers;

namespace TelleTix.Views.Indx
{
	public class Offers : IndxPageBase <OffersTemplate>
	{
		public Offers ()
		{
			layout.Children.Add (CreateTitle ());
			layout.Children.Add (CreateGridHeader ());
			layout.Children.Add (CreateList (ListViewRecycle, Dts));
			layout.Children.Add (new EmptyView (250));
		}

		static View CreateTitle ()
		{
			var image = new Image ();

			// The image source is a binding to ToolImagePath, so the picture changes with the view
			// model rather than being fixed here.
			image.SetBinding (Image.SourceProperty, nameof (OffersViewModel.ToolImagePath));

			var imageFrame = new RoundImageFrame (GuiHelper.Styling.ListItemImageSize, image) {
				Margin = new Thickness (5, 0, 5, 0)
			};

			var separator = CreateSeparator ();
			// The header shows once the portfolio balance is known.
			separator.SetBinding (IsVisibleProperty, nameof (OffersViewModel.PortfolioBalance), converter: InstancedValueConverter <NotNullConverter>.Instance);

			var toolName = CreateTopLeftLabel (nameof (OffersViewModel.ToolNameString));
			// A single recognizer instance is added to both the image frame and the name label, so
			// tapping either runs the same command.
			var tapper = new TapGestureRecognizer ();

			tapper.SetBinding (TapGestureRecognizer.CommandProperty, nameof (OffersViewModel.ToolDetailsCommand));

			imageFrame.GestureRecognizers.Add (tapper);
			toolName.GestureRecognizers.Add (tapper);

			var grid = new Grid {
				ColumnSpacing = 0,
				RowSpacing = 0,
			};

			grid.SetBinding (IsVisibleProperty, nameof (OffersViewModel.PortfolioBalance), converter: InstancedValueConverter <NotNullConverter>.Instance);

			grid.RowDefinitions.Add (new RowDefinition { Height = new GridLength (1, GridUnitType.Auto) });
			grid.RowDefinitions.Add (new RowDefinition { Height = new GridLength (1, GridUnitType.Auto) });
			grid.RowDefinitions.Add (new RowDefinition { Height = new GridLength (1, GridUnitType.Auto) });

			// With auto, star and auto columns, the middle column takes the leftover width, which
			// pushes the WmzBalance label to the right edge.
			grid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (1, GridUnitType.Auto) });
			grid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) });
			grid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (1, GridUnitType.Auto) });

			grid.Add (separator, 0, 2);
			grid.Add (imageFrame, 0, 0);
			grid.Add (toolName, 1, 0);
			// The label sits in row 1 of column 1, directly under the tool name, and its zero top
			// margin keeps the two labels close together.
			grid.Add (CreateBottomLeftLabel (nameof (OffersViewModel.TotalLeft)), 1, 1);

			grid.Add (CreateTopRightLabel (nameof (OffersViewModel.WmzBalance)), 2, 0);

			// The image spans rows 0 and 1, so it stays beside both the tool name and TotalLeft.
			Grid.SetRowSpan (imageFrame, 2);
			// The separator must span all three columns to draw across the full title width
			// instead of only under the image column.
			Grid.SetColumnSpan (separator, 3);

			return grid;
		}

		View CreateGridHeader ()
		{
			var leftHeader = CreateHeaderPart (nameof (OffersViewModel.LeftHeader));
			var rightHeader = CreateHeaderPart (nameof (OffersViewModel.RightHeader));

			var grid = new Grid {
				ColumnSpacing = 0,
				RowSpacing = 0,
			};

			// The grid and its separator are bound to IsListEmpty through NotConverter, so the
			// header rows disappear together when the list is empty.
			grid.SetBinding (IsVisibleProperty, "IsListEmpty", converter: InstancedValueConverter <NotConverter>.Instance);

			grid.RowDefinitions.Add (new RowDefinition { Height = new GridLength (1, GridUnitType.Auto) });
			grid.RowDefinitions.Add (new RowDefinition { Height = new GridLength (1, GridUnitType.Auto) });

			// Two star columns of equal weight split the width in half, one column per header
			// label.
			grid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) });
			grid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) });

			var separator = CreateSeparator (GuiHelper.Colors.MenuDelimeterColor);

			separator.SetBinding (IsVisibleProperty, "IsListEmpty", converter: InstancedValueConverter <NotConverter>.Instance);

			grid.Add (leftHeader, 0, 0);
			grid.Add (rightHeader, 1, 0);
			grid.Add (separator, 0, 1);

			// Without the span, the separator would cover only the left half under LeftHeader.
			Grid.SetColumnSpan (separator, 2);

			return grid;
		}

		/// <summary>
		/// Returns a centered label with a margin of 10 on every side and date-sized text, with its
		/// FormattedText bound to the given header path.
		/// </summary>
		static View CreateHeaderPart (string binding)
		{
			var label = new Label { TextColor = GuiHelper.Colors.TextColor };

			label.SetBinding (Label.FormattedTextProperty, binding);

			label.HorizontalOptions = LayoutOptions.Center;
			label.VerticalOptions = LayoutOptions.Center;
			label.HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Center;
			label.VerticalTextAlignment = Xamarin.Forms.TextAlignment.Center;
			label.Margin = new Thickness (10);
			label.FontSize = GuiHelper.Styling.ListItemDateFontSize;
			label.FontFamily = TelleTixFonts.FontFamily;

			return label;
		}
	}
}

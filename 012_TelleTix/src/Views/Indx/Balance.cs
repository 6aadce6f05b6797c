/*
 * Builds the balance page by stacking a title block, the item list and an empty view into the
 * inherited layout, in that order. The title grid has three auto-height rows in one star column:
 * WmzBalance at the top right, PortfolioBalance below it and a separator last. The grid and its
 * separator are each bound to PortfolioBalance through NotNullConverter. A tap anywhere on the
 * grid runs TopupCommand from the page's binding context.
 */
using TelleTix.Converters;
using TelleTix.Pages;
using Xamarin.Forms;
using BalanceViewModel = TelleTix.ViewModels.Indx.Balance;

namespace TelleTix.Views.Indx
{
	public class Balance : IndxPageBase <TemplateSelector <BalanceCell>>
	{
		public Balance ()
		{
			// The order of these adds sets the vertical order on screen, with the title first and
			// the empty view last.
			layout.Children.Add (CreateTitle ());
			layout.Children.Add (CreateList (ListViewRecycle, Dts));
			layout.Children.Add (new EmptyView (250));
		}

		static View CreateTitle ()
		{
			var separator = CreateSeparator ();
			// The separator is bound to the same property and converter as its grid, so both
			// switch on the same PortfolioBalance value.
			separator.SetBinding (IsVisibleProperty, nameof (BalanceViewModel.PortfolioBalance), converter: InstancedValueConverter <NotNullConverter>.Instance);

			var grid = new Grid {
				ColumnSpacing = 0,
				RowSpacing = 0,
			};

			grid.SetBinding (IsVisibleProperty, nameof (BalanceViewModel.PortfolioBalance), converter: InstancedValueConverter <NotNullConverter>.Instance);

			grid.RowDefinitions.Add (new RowDefinition { Height = new GridLength (1, GridUnitType.Auto) });
			grid.RowDefinitions.Add (new RowDefinition { Height = new GridLength (1, GridUnitType.Auto) });
			grid.RowDefinitions.Add (new RowDefinition { Height = new GridLength (1, GridUnitType.Auto) });

			grid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) });

			grid.Add (separator, 0, 2);
			grid.Add (CreateTopRightLabel (nameof (BalanceViewModel.WmzBalance)), 0, 0);
			grid.Add (CreateBottomRightLabel (nameof (BalanceViewModel.PortfolioBalance)), 0, 1);

			// The binding has no source of its own, so the command is taken from the binding
			// context inherited by the grid.
			var moreTapper = new TapGestureRecognizer ();
			moreTapper.SetBinding (TapGestureRecognizer.CommandProperty, nameof (BalanceViewModel.TopupCommand));

			grid.GestureRecognizers.Add (moreTapper);

			return grid;
		}
	}
}

using TelleTix.Cells;
using TelleTix.Pages;
using TelleTix.ViewModels.Purses;
using TelleTix.Views.Transactions;
using Xamarin.Forms;

namespace TelleTix.Views.Purses
{
	/// <summary>
	/// A purse's history: its card on top, then its operations, the next page loading as the last
	/// one comes into view.
	/// </summary>
	public class DetailsHistory : InfiniteScrollListPage<DetailsHistoryTemplateSelector>
	{
	}

	/// <summary>
	/// Purse rows show as a purse card, the others as operation rows.
	/// </summary>
	public class DetailsHistoryTemplateSelector : DataTemplateSelector
	{
		static readonly DataTemplate Purse = new DataTemplate(typeof(PurseListItemCell));
		static readonly DataTemplate Operation = new DataTemplate(typeof(TransHistoryRowCell));

		protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
		{
			return item is PurseIndexListItem ? Purse : Operation;
		}
	}
}

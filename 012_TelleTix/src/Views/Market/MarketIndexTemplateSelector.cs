/*
 * Returns one shared MarketIndexCell template for every item. Index is an infinite-scroll list
 * page built on this selector.
 */
using TelleTix.Pages;
using Xamarin.Forms;

namespace TelleTix.Views.Market
{
	public class MarketIndexTemplateSelector : ListPageTemplateSelectorBase
	{
		protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
		{
			return Template;
		}

        /// <summary>
        /// Static, so every selector instance and item uses this single template.
        /// </summary>
        private static readonly DataTemplate Template = new DataTemplate(() => new MarketIndexCell(GuiHelper.Styling.ListItemImageSize));
	}

    public class Index: InfiniteScrollListPage<MarketIndexTemplateSelector>
    {
    }
}

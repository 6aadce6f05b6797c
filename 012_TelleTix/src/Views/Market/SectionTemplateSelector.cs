/*
 * Returns the same lazily built template of SectionListItemCell for every item. Because the Lazy
 * is static, all selector instances share one template.
 */
using Xamarin.Forms;
using TelleTix.Cells;
using TelleTix.Controls;
using TelleTix.Pages;

namespace TelleTix.Views.Market
{
	public class SectionTemplateSelector : ListPageTemplateSelectorBase
	{
		protected static readonly System.Lazy <DataTemplate> Template = new System.Lazy <DataTemplate> (() => new DataTemplate (() => new SectionListItemCell (GuiHelper.Styling.ListItemImageSize)));

		protected override DataTemplate OnSelectTemplate (object item, BindableObject container) { return Template.Value; }
	}
}

/*
 * Requirements page that shows an intro text from resources in a hint box, then a list of action
 * items with group headers, then an EmptyView constructed with 250 at the bottom.
 */
using Xamarin.Forms;
using TelleTix.Cells;
using TelleTix.Controls;
using static TelleTix.GuiHelper;
using TelleTix.Pages;

namespace TelleTix.Views.WmDebt
{
    public class Requirements : ListPageBase<DataTemplate<TelleTixActionListItemCell>, DataTemplate<TelleTixGroupHeaderCell>>
    {
        public Requirements() : base(0)
        {
            var requirementLabel = new Label
            {
                TextColor = Colors.TextColor,
                FontFamily = TelleTix.TelleTixFonts.FontFamily,
                FontSize = Styling.FormLabelFontSize,
                HorizontalOptions = LayoutOptions.Start,
                Text = Resx.SR.WmDebt_Requirements_Intro
            };
            layout.Children.Add(new AlertHintWrapper(requirementLabel)
            {
                Margin = new Thickness(Styling.ListHorizontalMargin, Styling.ListVerticalMargin),
                HorizontalOptions = LayoutOptions.Fill
            });

            // Children are appended to the base layout in order, so the intro stays above the
            // list; the list uses the base class's recycling setting and templates.
            layout.Children.Add(CreateList(ListViewRecycle, Dts));
            layout.Children.Add(new EmptyView(250));
        }
    }
}

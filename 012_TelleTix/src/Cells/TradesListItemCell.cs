/*
 * Shows a trade row as two equal halves side by side, each a coloured panel with a price above a
 * quantity and a total. The left panel shows the Buy fields and the right panel the Sell fields.
 * Tapping the left panel runs LeftCommand and tapping the right runs RightCommand, each receiving
 * the cell's binding context. The constructor binds LeftCommand to the item's SellCommand and
 * RightCommand to its BuyCommand.
 */
using Xamarin.Forms;
using App.Core;
using TelleTix.Core;
using TelleTix.Core.Theming;
using Xamarin.Forms.Xaml;
using TelleTix.Controls;
using App.Core.Controls;
using App.Controls;
using TradesListItem = TelleTix.ViewModels.TradesListItemBase;
using DetailDataItemWithCommands = TelleTix.ViewModels.TradesListItemBase;

namespace TelleTix.Cells
{
    public class TradesListItemCell : ViewCell
    {
        /// <summary>
        /// Wraps the children in a horizontal stack set to fill the width, so the StartAndExpand
        /// quantity label pushes the end-aligned total to the right edge.
        /// </summary>
        static View HorizontalSl(params View[] children)
        {
            var s = new HorizontalStack(children);
            s.HorizontalOptions = LayoutOptions.Fill;
            return s;
        }


        /// <summary>
        /// Bindable so the constructor can bind it to the item's SellCommand. The owner type is
        /// registered as ViewCell.
        /// </summary>
        public static readonly BindableProperty LeftCommandProperty =
                                    BindableProperty.Create("LeftCommand", typeof(System.Windows.Input.ICommand), typeof(ViewCell));

        public System.Windows.Input.ICommand LeftCommand
        {
            get { return (System.Windows.Input.ICommand)GetValue(LeftCommandProperty); }
            set { SetValue(LeftCommandProperty, value); }
        }


        /// <summary>
        /// Bound to the item's BuyCommand in the constructor.
        /// </summary>
        public static readonly BindableProperty RightCommandProperty =
                            BindableProperty.Create("RightCommand", typeof(System.Windows.Input.ICommand), typeof(ViewCell));

        public System.Windows.Input.ICommand RightCommand
        {
            get { return (System.Windows.Input.ICommand)GetValue(RightCommandProperty); }
            set { SetValue(RightCommandProperty, value); }
        }

        public TradesListItemCell()
        {
            // The bindings are set on the cell itself, so the commands follow the item whenever
            // the binding context changes.
            this.SetBinding(LeftCommandProperty, nameof(DetailDataItemWithCommands.SellCommand));
            this.SetBinding(RightCommandProperty, nameof(DetailDataItemWithCommands.BuyCommand));

            // left
            var labelToBuy = new Label { LineBreakMode = GuiHelper.Styling.TailTrunctionLineBreakMode, HorizontalOptions = LayoutOptions.End };
            // These labels bind FormattedTextProperty, so BuyPrice, BuyQuantity and BuyTotal are
            // expected as formatted strings.
            labelToBuy.SetBinding(Label.FormattedTextProperty, nameof(TradesListItem.BuyPrice));

            var labelBuyTotal = new Label { LineBreakMode = GuiHelper.Styling.TailTrunctionLineBreakMode, HorizontalOptions = LayoutOptions.End };
            labelBuyTotal.SetBinding(Label.FormattedTextProperty, nameof(TradesListItem.BuyTotal));

            var labelBuyQuantity = new Label { LineBreakMode = GuiHelper.Styling.TailTrunctionLineBreakMode, HorizontalOptions = LayoutOptions.StartAndExpand };
            labelBuyQuantity.SetBinding(Label.FormattedTextProperty, nameof(TradesListItem.BuyQuantity));



            // The price sits on its own line, and the quantity and total share the line below it.
            var buylayout = new VerticalStack(labelToBuy, HorizontalSl(labelBuyQuantity, labelBuyTotal))
            {
                Padding = TappableViewCell.GridPadding,
                BackgroundColor = GuiHelper.Colors.TradeCellLeftColor
            };

            var tgrlsr = new TapGestureRecognizer();
            // With no command bound a tap does nothing. The item is passed so that a shared
            // command can tell which row was tapped.
            tgrlsr.Tapped += (s, a) => LeftCommand?.Execute(BindingContext);

            buylayout.GestureRecognizers.Add(tgrlsr);



            // right
            var labelToSell = new Label { LineBreakMode = GuiHelper.Styling.TailTrunctionLineBreakMode, HorizontalOptions = LayoutOptions.End };
            labelToSell.SetBinding(Label.FormattedTextProperty, nameof(TradesListItem.SellPrice));

            var labelSellTotal = new Label { LineBreakMode = GuiHelper.Styling.TailTrunctionLineBreakMode, HorizontalOptions = LayoutOptions.End };
            labelSellTotal.SetBinding(Label.FormattedTextProperty, nameof(TradesListItem.SellTotal));

            var labelSellQuantity = new Label { LineBreakMode = GuiHelper.Styling.TailTrunctionLineBreakMode, HorizontalOptions = LayoutOptions.StartAndExpand };
            labelSellQuantity.SetBinding(Label.FormattedTextProperty, nameof(TradesListItem.SellQuantity));

            var selllayout = new VerticalStack(labelToSell, HorizontalSl(labelSellQuantity, labelSellTotal))
            {
                Padding = TappableViewCell.GridPadding,
                BackgroundColor = GuiHelper.Colors.TradeCellRightColor,
            };

            var tgrrgs = new TapGestureRecognizer();
            // Mirrors the left-hand handler, but for RightCommand.
            tgrrgs.Tapped += (s, a) => RightCommand?.Execute(BindingContext);
            selllayout.GestureRecognizers.Add(tgrrgs);


            // One star row and two star columns split the width evenly, and the 5-unit bottom
            // padding leaves a transparent gap between rows.
            var listFrame = new Grid
            {
                BackgroundColor = Xamarin.Forms.Color.Transparent,
                ColumnSpacing = 0,
                RowSpacing = 0,
                Padding = new Thickness(0, 0, 0, 5),
            };

            listFrame.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            listFrame.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            listFrame.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            listFrame.Add(buylayout, 0, 0);
            listFrame.Add(selllayout, 1, 0);

            View = listFrame;
        }
    }
}

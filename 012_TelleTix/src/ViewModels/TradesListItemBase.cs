using System.Windows.Input;
using Xamarin.Forms;

namespace TelleTix.ViewModels
{
    /// <summary>
    /// A two-sided row of an order book (TradesListItemCell): the left half shows the Buy* texts
    /// and runs SellCommand, the right half shows the Sell* texts and runs BuyCommand; both
    /// commands get the row as their parameter.
    /// </summary>
    public abstract class TradesListItemBase : ListItemBase
    {
        private FormattedString _buyPrice;
        private FormattedString _buyQuantity;
        private FormattedString _buyTotal;
        private FormattedString _sellPrice;
        private FormattedString _sellQuantity;
        private FormattedString _sellTotal;
        private ICommand _buyCommand;
        private ICommand _sellCommand;

        public FormattedString BuyPrice
        {
            get => _buyPrice;
            set => SetProperty(ref _buyPrice, value);
        }

        public FormattedString BuyQuantity
        {
            get => _buyQuantity;
            set => SetProperty(ref _buyQuantity, value);
        }

        public FormattedString BuyTotal
        {
            get => _buyTotal;
            set => SetProperty(ref _buyTotal, value);
        }

        public FormattedString SellPrice
        {
            get => _sellPrice;
            set => SetProperty(ref _sellPrice, value);
        }

        public FormattedString SellQuantity
        {
            get => _sellQuantity;
            set => SetProperty(ref _sellQuantity, value);
        }

        public FormattedString SellTotal
        {
            get => _sellTotal;
            set => SetProperty(ref _sellTotal, value);
        }

        public ICommand BuyCommand
        {
            get => _buyCommand;
            set => SetProperty(ref _buyCommand, value);
        }

        public ICommand SellCommand
        {
            get => _sellCommand;
            set => SetProperty(ref _sellCommand, value);
        }
    }
}

using System.Windows.Input;
using App.Utils.Extensions;
using Xamarin.Forms;

namespace TelleTix.ViewModels
{
	/// <summary>
	/// A row shown as a card (a purse, a pseudo-purse, a bank card, a service): its number and name
	/// on the card's background, the balance and its currency, the approximate WMZ line, the copy
	/// and QR icons and the two buttons. A command left null hides its icon or button.
	/// </summary>
	public abstract class CardDetailsListItemBase : DetailsListItemBase, ICardListItem
	{
		private string _amountString;
		private ImageSource _backgroundImagePath;
		private string _purseNumber;
		private decimal _amount;
		private string _currency;
		private decimal _wmzAmount;
		private string _wmzText;
		private string _purseName;
		private ICommand _copyNumberCommand;
		private ICommand _qrCodeCommand;
		private ICommand _buttonCommand;
		private ICommand _button2Command;
		private string _buttonText;
		private string _button2Text;

		public string AmountString { get => _amountString; set => SetProperty(ref _amountString, value); }

		public ImageSource BackgroundImagePath { get => _backgroundImagePath; set => SetProperty(ref _backgroundImagePath, value); }

		public string PurseNumber { get => _purseNumber; set => SetProperty(ref _purseNumber, value); }

		public decimal Amount { get => _amount; set => SetProperty(ref _amount, value); }

		public string Currency { get => _currency; set => SetProperty(ref _currency, value); }

		public decimal WmzAmount { get => _wmzAmount; set => SetProperty(ref _wmzAmount, value); }

		public string WmzText { get => _wmzText; set => SetProperty(ref _wmzText, value); }

		public string PurseName { get => _purseName; set => SetProperty(ref _purseName, value); }

		public ICommand CopyNumberCommand { get => _copyNumberCommand; set => SetProperty(ref _copyNumberCommand, value); }

		public ICommand QrCodeCommand { get => _qrCodeCommand; set => SetProperty(ref _qrCodeCommand, value); }

		public ICommand ButtonCommand { get => _buttonCommand; set => SetProperty(ref _buttonCommand, value); }

		public ICommand Button2Command { get => _button2Command; set => SetProperty(ref _button2Command, value); }

		public string ButtonText { get => _buttonText; set => SetProperty(ref _buttonText, value); }

		public string Button2Text { get => _button2Text; set => SetProperty(ref _button2Text, value); }

		/// <summary>
		/// The balance of the card: Amount keeps the value (sums and comparisons read it), the card
		/// shows it formatted, or a placeholder while the balance is hidden.
		/// </summary>
		protected void SetAmount(decimal amount, string currency, bool visible)
		{
			Amount = amount;
			Currency = currency;
			AmountString = visible ? amount.FormatDecimal() : "*.**";
		}
	}
}

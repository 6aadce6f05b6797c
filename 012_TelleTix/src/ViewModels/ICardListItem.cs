/*
 * Card tile view-model contract holding purse name, number and currency, the amount with its
 * display string, a background image, and commands for copy, QR code and two labelled buttons, all
 * read-write.
 */
using App.Core.Data;
using System.Windows.Input;

namespace TelleTix.ViewModels
{
	/// <summary>
	/// Wm tools tile with purse number, amount, etc and command list.
	/// </summary>
	public interface ICardListItem
	{
		string AmountString { get; set; }

		Xamarin.Forms.ImageSource BackgroundImagePath { get; set; }

		string PurseNumber { get; set; }

		decimal Amount { get; set; }

		string Currency { get; set; }

		string WmzText { get; set; }

		string PurseName { get; set; }

		ICommand CopyNumberCommand { get; set; }

		ICommand QrCodeCommand { get; set; }

		ICommand ButtonCommand { get; set; }

		ICommand Button2Command { get; set; }

		string ButtonText { get; set; }

		string Button2Text { get; set; }
	}
}

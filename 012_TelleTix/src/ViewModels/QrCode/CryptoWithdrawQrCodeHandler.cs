/*
 * Looks for a withdrawal address for any of five currency codes in scanned text and opens the
 * crypto withdraw page for it. Handle asks the text for an address once per code; one hit opens
 * the page directly, several open a bottom sheet to pick the currency, and none returns false.
 */
using System.Linq;
using System.Threading.Tasks;
using TelleTix.Core.Ioc;
using TelleTix.Core.Mvvm;
using TelleTix.Core.Popup;
using TelleTix.Extensions;
using TelleTix.ViewModels;
using TelleTix.ViewModels.CryptoWithdraw;

namespace TelleTix.ViewModels.QrCode
{
	public class CryptoWithdrawQrCodeHandler : BarCodeHandler
	{
		private readonly ViewModelNavigation _nav;

		private static readonly string[] Currencies = new[]
		{
			"WMX",
			"WMH",
			"WML",
			"WMF",
			"WMT"
		};

		public CryptoWithdrawQrCodeHandler(ViewModelNavigation nav)
		{
			_nav = nav;
		}

		public override async Task<bool> Handle(string text)
		{
			// Each tuple pairs a code with the address found for it; codes with a null or empty
			// result are dropped, so the list holds between 0 and 5 entries.
			var pairs = Currencies.Select(x => (x, text.TryGetCryptoAddressForWmCurrency(x)))
				.Where(x => !string.IsNullOrEmpty(x.Item2)).ToList();

			if (pairs.Count == 1)
			{
				var pair = pairs.First();
				await _nav.PushAsync<Index>((vm, p) =>
				{
					vm.WmCurrency = pair.Item1;
					vm.TrySetAddress(pair.Item2, text);
				}).ConfigureAwait(false);
				return true;
			}

			if (pairs.Count > 1)
			{
				var popup = Resolver.Resolve<ITelleTixPopupDialogs>();
				// Each sheet item is labeled with the code, a dash and the currency name, and
				// opens the same page as the single-match branch.
				var items = pairs.Select(pair => new ActionListItem(pair.Item1 + " - " + pair.Item1.GetCryptoCurrencyName(), ImageExtensions.GetPurseIcon(pair.Item1), async () =>
				{
					await _nav.PushAsync<Index>((vm, p) =>
					{
						vm.WmCurrency = pair.Item1;
						vm.TrySetAddress(pair.Item2, text);
					}).ConfigureAwait(false);
				})).Cast<DetailsListItemBase>().ToList();

				await popup.BottomActionSheet(items, Resx.SR.CryptoWithdraw_SelectCurrencyForAddr).ConfigureAwait(false);
				return true;
			}

			return false;
		}
	}
}

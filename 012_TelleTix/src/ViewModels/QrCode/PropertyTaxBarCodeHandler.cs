/*
 * Accepts only 60-digit codes starting with 182 and opens Pay for service 4317 with no amount,
 * using the first 20 digits, including the 182, as the payer id.
 */
using IO.Swagger.Model;
using System.Threading.Tasks;
using TelleTix.Core.Mvvm;
using TelleTix.ViewModels.Telepay;

namespace TelleTix.ViewModels.QrCode
{
	using Pay = TelleTix.ViewModels.Telepay.Pay;

	public class PropertyTaxBarCodeHandler : RegexBarCodeHandler
	{
		private readonly ViewModelNavigation _nav;

		public PropertyTaxBarCodeHandler(ViewModelNavigation nav) : base("^182\\d{57}$")
		{
			_nav = nav;
		}

		public override async Task<bool> HandleImpl(string text)
		{
			var payerid = text.Substring(0, 20);

			var ds = new PayDataSource(4317, payerid, null);
			await _nav.PushAsync<Pay>((vm, p) => { vm.PayDataSource = ds; }).ConfigureAwait(false);
			return true;
		}
	}
}

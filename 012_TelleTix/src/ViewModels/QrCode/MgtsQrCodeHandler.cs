/*
 * Turns an ST0001 payment code into a payment screen for one payee. It rejects codes whose
 * PayeeINN differs from MGTS_INN, reads phone, flat and sum, and pushes Pay with a prefilled
 * PayDataSource.
 */
using App.Core.Extensions;
using IO.Swagger.Model;
using System.Threading.Tasks;
using TelleTix.Core.Mvvm;
using TelleTix.ViewModels.Telepay;

namespace TelleTix.ViewModels.QrCode
{
	using Pay = TelleTix.ViewModels.Telepay.Pay;

	public class MgtsQrCodeHandler : ST0001QrCodeHandler
	{
		private const string MGTS_INN = "7710016640";

		private readonly ViewModelNavigation _nav;

		public MgtsQrCodeHandler(ViewModelNavigation nav)
		{
			_nav = nav;
		}

		public override async Task<bool> HandleImpl(string text)
		{
			var dic = ParseQueryString(text);

			// A missing PayeeINN, phone, flat or sum key throws KeyNotFoundException, and a
			// non-numeric flat throws FormatException; either one leaves the method without
			// navigating.
			var inn = dic["PayeeINN"];
			if (MGTS_INN != inn)
			{
				return false;
			}

			var phone = dic["phone"];
			var apartment = int.Parse(dic["flat"]);

			var sum = ParseAmountFromCents(dic["sum"]);

			// Picks service 71 only for a 10-digit phone starting with 495, 498 or 499, such as
			// 4951234567; any other phone, including an empty one, gets 4887.
			var serviceId = !string.IsNullOrEmpty(phone) && 10 == phone.Length &&
			                (phone.StartsWith("495") || phone.StartsWith("498") || phone.StartsWith("499"))
				? 71
				: 4887;

			var ds = new PayDataSource(serviceId, phone, sum);
			ds.Parameters.Add(new TalvoTorWebModelsTelepayPaymentParameter("apartment", apartment.ToString()));
			await _nav.PushAsync<Pay>((vm, p) => { vm.PayDataSource = ds; }).ConfigureAwait(false);
			return true;
		}
	}
}

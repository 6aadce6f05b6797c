/*
 * Handles ST0001 codes for one payee. After the PayeeINN check it reads persAcc, paymPeriod and
 * Sum and accepts only a 10-digit account. It then opens Pay with service 72, the account, the
 * amount and the period.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using IO.Swagger.Model;
using TelleTix.Core.Mvvm;
using TelleTix.ViewModels.Telepay;

namespace TelleTix.ViewModels.QrCode
{
	using Pay = TelleTix.ViewModels.Telepay.Pay;

	public class MosEnergoSbytQrCodeHandler : ST0001QrCodeHandler
	{
		private const string PayeeInn = "7736520080";

		private readonly ViewModelNavigation _nav;

		public MosEnergoSbytQrCodeHandler(ViewModelNavigation nav)
		{
			_nav = nav;
		}

		public override async Task<bool> HandleImpl(string text)
		{
			var dic = ParseQueryString(text);

			var inn = dic["PayeeINN"];
			if (PayeeInn != inn)
			{
				return false;
			}

			var persAcc = dic["persAcc"];
			// paymPeriod is month then year in MMyyyy form, and it is parsed before the account
			// check, so a malformed period throws even for a code that would fail that check.
			var paymPeriod = DateTime.ParseExact(dic["paymPeriod"], "MMyyyy", CultureInfo.InvariantCulture);

			var sum = ParseAmountFromCents(dic["Sum"]);

			if (string.IsNullOrEmpty(persAcc) || !Regex.IsMatch(persAcc, @"^(\d{10})$"))
			{
				return false;
			}

			var ds = new PayDataSource(72, persAcc, sum);
			ds.Parameters.Add(new TalvoTorWebModelsTelepayPaymentParameter("period", $"{paymPeriod:yyyy.MM}"));
			ds.Parameters.Add(
				new TalvoTorWebModelsTelepayPaymentParameter("code", 6.ToString()));
			await _nav.PushAsync<Pay>((vm, p) => { vm.PayDataSource = ds; }).ConfigureAwait(false);
			return true;
		}
	}
}

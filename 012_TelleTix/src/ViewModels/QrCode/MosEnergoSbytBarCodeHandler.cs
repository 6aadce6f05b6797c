/*
 * Handles a 25-digit bar code matched by the base regex: a 3-digit lead, an 8-digit payer id, a
 * month from 01 to 12, one digit, a 7-digit amount in cents and two 2-digit groups. It appends a
 * two-digit check value to the payer id, infers the year of the month and opens Pay with the
 * account, amount and period.
 */
using System;
using IO.Swagger.Model;
using System.Threading.Tasks;
using TelleTix.Core.Mvvm;
using TelleTix.ViewModels.Telepay;

namespace TelleTix.ViewModels.QrCode
{
	using Pay = TelleTix.ViewModels.Telepay.Pay;

	public class MosEnergoSbytBarCodeHandler : RegexBarCodeHandler
	{
		private readonly ViewModelNavigation _nav;

		public MosEnergoSbytBarCodeHandler(ViewModelNavigation nav) : base(
			"^(\\d{3})(\\d{8})((?:0[1-9])|(?:1[0-2]))(\\d)(\\d{7})(\\d{2})(\\d{2})$")
		{
			_nav = nav;
		}

		public override async Task<bool> HandleImpl(string text)
		{
			var payerid = text.Substring(3, 8);
			var month = text.Substring(11, 2);
			var monthInt = int.Parse(month);
			var amount = ParseAmountFromCents(text.Substring(14, 7));

			var now = DateTime.Now;
			// A month later than the current one is taken as last year, so month 12 scanned in
			// March gets last year's date.
			var date = monthInt > now.Month ? now.AddYears(-1) : now;

			var checkSum = CheckSum(payerid);
			// Pads the check value to two digits so the id is always 10 characters; 12345678 gives
			// 44 and the id 1234567844.
			var id = checkSum < 10
				? (payerid + "0" + checkSum)
				: (payerid + checkSum);

			var ds = new PayDataSource(72, id, amount);
			ds.Parameters.Add(new TalvoTorWebModelsTelepayPaymentParameter("period", $"{date:yyyy}.{month}"));
			ds.Parameters.Add(
				new TalvoTorWebModelsTelepayPaymentParameter("code", 6.ToString()));
			await _nav.PushAsync<Pay>((vm, p) => { vm.PayDataSource = ds; }).ConfigureAwait(false);
			return true;
		}

		private static int CheckSum(string payerid)
		{
			if (payerid.Length != 8)
			{
				return 0;
			}

			var z0 = payerid[0] - '0';
			var z1 = payerid[1] - '0';
			var z2 = payerid[2] - '0';
			var z3 = payerid[3] - '0';
			var z4 = payerid[4] - '0';
			var z5 = payerid[5] - '0';
			var z6 = payerid[6] - '0';
			var z7 = payerid[7] - '0';
			// For 12345678, c2 = (2*3+1+3*7+4*9) % 10 = 4 and c1 = (6*3+5+7*7+8*9) % 10 = 4, which
			// gives 44.
			var c2 = (z1 * 3 + z0 + z2 * 7 + z3 * 9) % 10;
			var c1 = (z5 * 3 + z4 + z6 * 7 + z7 * 9) % 10;
			return c2 * 10 + c1;
		}
	}
}

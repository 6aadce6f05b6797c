// Stands in for the TelleTix back end's routes of the trade jobs: pay for services, market and
// coupons, credit and escrow, exchange and trading.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using IO.Swagger.Model;

namespace TelleTix.ServerStandIn
{
	public static partial class Routes
	{
		static partial void Trade()
		{
			// Pay for services: categories and providers, a mobile number's operator
			Get("/telepay/categories", c => c.Store.Telepay.Categories.Select(x => new TalvoTorWebModelsTelepayCategory
			{
				Id = x.Id, Name = x.Name, IsMain = x.IsMain,
				ContractorsCount = c.Store.Telepay.Contractors.Count(p => p.Enabled && p.Categories?.Contains(x.Id) == true),
			}).ToList());
			Get("/telepay/paymentTemplates", c => new List<TalvoTorWebModelsTelepayPaymentTemplate>());
			Get("/telepay/customerBills", c => new List<TalvoTorWebModelsTelepayCustomerBill>());
			Get("/telepayFrontend/contractors", c => c.Store.Telepay.Contractors);
			Get("/telepayFrontend/contractor/{id}", c => c.Store.Contractor(c.Int("id")));
			Get("/telepay/phoneContractor/{phone}", c =>
			{
				var phone = c["phone"];
				var prefix = c.Store.Telepay.PhonePrefixes.Keys.Where(phone.StartsWith).OrderByDescending(p => p.Length).FirstOrDefault()
					?? throw new Refusal(404, "No operator serves this number");
				return new TalvoTorWebModelsTelepayPhoneContractorModel { Contractor = c.Store.Telepay.PhonePrefixes[prefix], Account = phone };
			});

			// A payment: the provider's form checked, then started, confirmed and completed as a transfer to the service's purse
			Post("/telepayFrontend/startPayment/{id}", c =>
			{
				var contractor = c.Store.Contractor(c.Int("id"));
				var m = c.Body<TalvoTorWebModelsTelepayStartPaymentModel>();
				var purse = c.User.Purses.FirstOrDefault(p => p.PurseName == m.Purse) ?? throw new Refusal(400, "The purse is not yours");
				if (purse.Currency != contractor.Currency)
					throw new Refusal(400, "The provider takes only " + contractor.Currency);
				var values = (m.Parameters ?? new List<TalvoTorWebModelsTelepayPaymentParameterModel>()).GroupBy(p => p.Name).ToDictionary(g => g.Key, g => g.Last().Value);
				foreach (var control in contractor.PaymentScript.Forms.SelectMany(f => f.Pages).SelectMany(p => p.Controls).Where(x => !x.IsReadonly))
				{
					values.TryGetValue(control.Name, out var value);
					if (string.IsNullOrEmpty(value) ? control.Required : !Regex.IsMatch(value, string.IsNullOrEmpty(control.Regex) ? "." : control.Regex))
						throw new Refusal(400, "Wrong value: " + (control.Lingvo?.Header ?? control.Name));
				}
				decimal.TryParse(values.GetValueOrDefault("amount"), NumberStyles.Number, CultureInfo.InvariantCulture, out var amount);
				var limits = contractor.PaymentScript.Forms.SelectMany(f => f.Pages).SelectMany(p => p.Controls).FirstOrDefault(x => x.Name == "amount");
				if (amount <= 0 || limits != null && (amount < limits.MinValue || limits.MaxValue > 0 && amount > limits.MaxValue))
					throw new Refusal(400, "The amount is out of the provider's limits");
				var ctx = new Store.TelepayContext
				{
					Wmid = c.User.Wmid, Contractor = contractor, Payment = new TalvoTorWebModelsTelepayPaymentStatusResult
					{
						ContractorId = contractor.Id, Account = values.GetValueOrDefault("account"), FromPurse = purse.PurseName, TopupAmount = amount, PayAmount = amount,
						Parameters = values.Select(v => new TalvoTorWebModelsTelepayPaymentParameter { Name = v.Key, Value = v.Value }).ToList(),
						Agreements = new List<TalvoTorWebModelsTelepayAgreement>(),
					},
				};
				var id = Guid.NewGuid();
				c.Store.TelepayContexts[id] = ctx;
				return new TalvoTorWebModelsTelepayStartPaymentResult { ContextId = id, Payment = ctx.Payment };
			});
			Get("/telepayFrontend/details/{contextId}", c => TelepayContext(c, c.Guid("contextId")).Payment);
			Post("/telepayFrontend/initiate", c =>
			{
				var ctx = TelepayContext(c, c.Body<TalvoTorWebModelsTelepayInitiateFrontendPaymentModel>().ContextId);
				var p = ctx.Payment;
				ctx.OperationId = c.Store.Initiate(c.User, p.FromPurse, c.Store.ServicePurse(c.Store.Telepay.Wmid, ctx.Contractor.Currency), p.PayAmount,
					$"{ctx.Contractor.Name}: {p.Account}");
				return Started(ctx.OperationId);
			});
			Get("/telepayFrontend/paymentDetails/{operationId}", c =>
			{
				var p = TelepayOperation(c, c.Guid("operationId")).Context.Payment;
				return new TalvoTorWebModelsTelepayTelepayFrontendPaymentDetailsModel { Contractor = p.ContractorId, FromPurse = p.FromPurse, PayAmount = p.PayAmount, Account = p.Account };
			});
			Put("/telepayFrontend/complete/{operationId}", c =>
			{
				var (id, ctx) = TelepayOperation(c, c.Guid("operationId"));
				var t = c.Store.Complete(c.User, ctx.OperationId);
				c.Store.TelepayContexts.Remove(id);
				var p = ctx.Payment;
				var payment = new TalvoTorWebModelsTelepayPayment
				{
					Id = c.Store.NextId(), Account = p.Account, Contractor = p.ContractorId, Amount = p.TopupAmount, Currency = ctx.Contractor.Currency,
					PayAmount = p.PayAmount, PayCurrency = ctx.Contractor.Currency, PayTranId = t.Id, Stamp = t.Date, Completed = t.Date, Source = p.FromPurse,
					Parameters = p.Parameters.Where(x => x.Name != "amount" && x.Name != "account").ToList(),
				};
				c.Store.TelepayPayments.Add((c.User.Wmid, payment));
				return new TalvoTorWebModelsTelepayPaymentRequestResult { ContextId = id.ToString(), OrderId = payment.Id };
			});
			Get("/telepay/payment/{id}", c => c.Store.TelepayPayments.FirstOrDefault(x => x.Wmid == c.User.Wmid && x.Payment.Id == c.Long("id")).Payment
				?? throw new Refusal(404, "No such payment"));
			Get("/telepay/payments/{from}/{to}", c => c.Store.TelepayPayments.Where(x => x.Wmid == c.User.Wmid)
				.Select(x => x.Payment).Where(x => x.Stamp >= c.Date("from") && x.Stamp <= c.Date("to")).OrderByDescending(x => x.Stamp).ToList());
		}

		static Store.TelepayContext TelepayContext(Call c, Guid id) =>
			c.Store.TelepayContexts.TryGetValue(id, out var ctx) && ctx.Wmid == c.User.Wmid ? ctx : throw new Refusal(404, "No such payment");

		static (Guid Id, Store.TelepayContext Context) TelepayOperation(Call c, Guid operationId) =>
			c.Store.TelepayContexts.Where(x => x.Value.Wmid == c.User.Wmid && x.Value.OperationId == operationId)
				.Select(x => (x.Key, x.Value)).FirstOrDefault() is var found && found.Item2 != null ? found : throw new Refusal(404, "No such operation");
	}
}

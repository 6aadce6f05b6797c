// Stands in for the TelleTix back end's routes of pay for services that the payment itself does
// not cover: the bills providers send users (listed until paid or hidden) and the users' payment
// templates.
using System;
using System.Collections.Generic;
using System.Linq;
using IO.Swagger.Model;

namespace TelleTix.ServerStandIn
{
	public static partial class Routes
	{
		static partial void Telepay()
		{
			// A bill is listed until the user pays its provider at least its amount for its account, or hides it
			Get("/telepay/customerBills", c => Bills(c).Where(b => !c.Store.HiddenBills.Contains((c.User.Wmid, b.Id)) && !c.Store.TelepayPayments.Any(p =>
				p.Wmid == c.User.Wmid && p.Payment.Contractor == b.ContractorId && p.Payment.Account == b.Account && p.Payment.Stamp >= b.Added
				&& p.Payment.PayAmount >= Math.Abs(b.Amount))).ToList());
			// Unsubscribing hides all the bills of that provider for that account
			Post("/telepay/hideCustomerBill/{id}/{unsubscribe}", c =>
			{
				var bill = Bills(c).FirstOrDefault(b => b.Id == c.Int("id")) ?? throw new Refusal(404, "No such bill");
				foreach (var b in Bills(c).Where(b => b == bill || c["unsubscribe"] == "true" && b.ContractorId == bill.ContractorId && b.Account == bill.Account))
					c.Store.HiddenBills.Add((c.User.Wmid, b.Id));
				return null;
			});

			// Payment templates: a provider's form saved under a name, in one of the provider's categories
			Get("/telepay/paymentTemplates", c => c.Store.Templates.Where(x => x.Wmid == c.User.Wmid).Select(x => x.Template).ToList());
			Post("/telepay/createTemplate/{id}", c =>
			{
				var m = c.Body<TalvoTorWebModelsTelepayCreateTemplateModel>();
				var t = new TalvoTorWebModelsTelepayPaymentTemplate { Id = c.Store.NextId(), Contractor = c.Store.Contractor(c.Int("id")).Id };
				Template(c, t, (m.Name, m.Account, m.Amount, m.Category, m.Parameters ?? m._Params));
				c.Store.Templates.Add((c.User.Wmid, t));
				return new TalvoTorWebModelsCreateResult(t.Id);
			});
			Put("/telepay/editTemplate/{id}", c =>
			{
				var m = c.Body<TalvoTorWebModelsTelepayEditTemplateModel>();
				Template(c, Template(c), (m.Name, m.Account, m.Amount, m.Category, m.Parameters ?? m._Params));
				return null;
			});
			Delete("/telepay/template/{id}", c =>
			{
				c.Store.Templates.RemoveAll(x => x.Template == Template(c));
				return null;
			});
		}

		static List<TalvoTorWebModelsTelepayCustomerBill> Bills(Call c) =>
			c.Store.CardJobs.CustomerBills.GetValueOrDefault(c.User.Wmid) ?? new List<TalvoTorWebModelsTelepayCustomerBill>();

		static TalvoTorWebModelsTelepayPaymentTemplate Template(Call c) =>
			c.Store.Templates.FirstOrDefault(x => x.Wmid == c.User.Wmid && x.Template.Id == c.Long("id")).Template ?? throw new Refusal(404, "No such template");

		/// <summary>Sets a template from the form sent: a name is needed, and a category not the provider's is its first.</summary>
		static void Template(Call c, TalvoTorWebModelsTelepayPaymentTemplate t,
			(string Name, string Account, decimal Amount, int Category, List<TalvoTorWebModelsTelepayPaymentParameterModel> Parameters) m)
		{
			if (string.IsNullOrWhiteSpace(m.Name))
				throw new Refusal(400, "The template needs a name");
			var categories = c.Store.Contractor(t.Contractor).Categories ?? new List<int?>();
			t.Name = m.Name;
			t.Account = m.Account;
			t.Amount = m.Amount;
			t.Category = categories.Contains(m.Category) ? m.Category : categories.FirstOrDefault() ?? 0;
			t.Parameters = (m.Parameters ?? new List<TalvoTorWebModelsTelepayPaymentParameterModel>())
				.Select(p => new TalvoTorWebModelsTelepayPaymentParameter { Name = p.Name, Value = p.Value }).ToList();
		}
	}
}

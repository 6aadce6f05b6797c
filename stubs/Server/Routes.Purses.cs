// Stands in for the TelleTix back end's web API: the routes of the purse and transfer jobs
// (pseudo purses opened with a code and topped up with a numbered code, a protected transfer
// completed with its code, a purse's crypto top-up address, payment and donation links, an
// incoming invoice refused, how each user confirms: codes sent by SMS or push or shown as a captcha,
// written to the log).
using System;
using System.Collections.Generic;
using System.Linq;
using IO.Swagger.Model;

namespace TelleTix.ServerStandIn
{
	public static partial class Routes
	{
		static partial void Purses()
		{
			// Pseudo purses: asked for, then opened with the code sent to the user's phone
			Post("/purses/createPseudoPurse", c =>
			{
				var m = c.Body<TalvoTorWebModelsPursesCreatePseudoPurseModel>();
				PseudoPurseType(c, m.SystemId, m.Type);
				var code = Random.Shared.Next(10000, 100000).ToString();
				c.Store.PendingPseudoPurses[c.User.Wmid] = (m, code);
				Console.WriteLine($"SMS to {c.User.Login ?? c.User.Wmid}: the code to open the purse is {code}");
				return new TalvoTorWebModelsPseudoPurseCreateResult { ConfirmationRequired = true, ConfirmationLength = code.Length };
			});
			Post("/purses/confirmPseudoPurse", c =>
			{
				if (!c.Store.PendingPseudoPurses.TryGetValue(c.User.Wmid, out var pending))
					throw new Refusal(404, "No purse is waiting to be opened");
				if (c.Body<TalvoTorWebModelsPursesConfirmModel>().Code != pending.Code)
					throw new Refusal(400, "Wrong code");
				c.Store.PendingPseudoPurses.Remove(c.User.Wmid);
				var type = PseudoPurseType(c, pending.Model.SystemId, pending.Model.Type);
				var id = c.Store.NextId();
				var purse = new TalvoTorWebModelsPursesPseudoPurse
				{
					SystemId = type.SystemId, PurseName = type.PursePrefixes.First() + (900000000000 + id), Currency = type.Currency, Notes = pending.Model.Notes,
					WmTypeId = type.WmTypeId, SupportedFeatures = (TalvoTorWebModelsPursesPseudoPurse.SupportedFeaturesEnum)(int)type.SupportedFeatures,
					MaxSendAmount = 1000000, MinSendAmount = 0.01m, CanDelete = true,
				};
				c.User.PseudoPurses.Add(purse);
				return new TalvoTorWebModelsPseudoPurseCreateResult { Purse = purse, Id = id };
			});
			Delete("/purses/pseudoPurse/{name}/{systemId}", c =>
			{
				var p = PseudoPurse(c, c.Int("systemId"), c["name"]);
				if (p.Amount != 0)
					throw new Refusal(400, "Only an empty purse can be deleted");
				c.User.PseudoPurses.Remove(p);
				return null;
			});
			// A numbered code pays its amount into a pseudo purse of its currency, once
			Post("/epiToWmp/topup", c =>
			{
				var m = c.Body<TalvoTorWebModelsEpiToWmpEpiToWmpModel>();
				var purse = c.User.PseudoPurses.FirstOrDefault(p => p.PurseName == m.Purse) ?? throw new Refusal(400, "The purse is not yours");
				var code = c.Store.EpiCodes.FirstOrDefault(x => x.Number == m.Number && x.Code == m.Code && !x.Used) ?? throw new Refusal(404, "No such code, or it has been used");
				if (code.Currency != purse.Currency)
					throw new Refusal(400, "The code pays into a purse of " + code.Currency);
				code.Used = true;
				purse.Amount += code.Amount;
				c.Store.PseudoTransactions.Add(new Store.Transfer
				{
					Id = c.Store.NextId(), From = code.Number, To = purse.PurseName, Amount = code.Amount, Notes = "Code " + code.Number, Date = DateTime.UtcNow, ToBalance = purse.Amount,
				});
				c.Store.NextId();
				return null;
			});
			Get("/transactions/{systemId}/{purse}/{id}", c => c.Store.PurseHistory(c.User, c.Int("systemId"), c["purse"]).FirstOrDefault(t => t.Id == c.Long("id"))
				?? throw new Refusal(404, "No such transaction"));
			Get("/transactions/{systemId}/{purse}/{from}_{to}", c =>
			{
				var list = c.Store.PurseHistory(c.User, c.Int("systemId"), c["purse"]).Where(t => t.CreateDate >= c.Date("from") && t.CreateDate <= c.Date("to")).ToList();
				return new TalvoTorWebModelsTransactionsTransactionsListPage { Data = list, Total = list.Count, From = list.Select(t => t.CreateDate).DefaultIfEmpty(c.Date("from")).Min(), To = c.Date("to") };
			});
			// The pseudo purses' invoices: those of the system's purses (their issuer's purse)
			Post("/incomingInvoices/ppList/{systemId}/{from}/{to}", c => PseudoInvoices(c, true, p => p.SystemId == c.Int("systemId"),
				(d, n) => new TalvoTorWebModelsIncomingInvoicesIncomingInvoicesListPage { Data = d, Total = n }));
			Post("/outgoingInvoices/ppList/{systemId}/{purse}/{from}/{to}", c => PseudoInvoices(c, false, p => p.SystemId == c.Int("systemId") && p.PurseName == c["purse"],
				(d, n) => new TalvoTorWebModelsOutgoingInvoicesOutgoingInvoicesListPage { Data = d, Total = n }));
			Post("/incomingInvoices/ppGet/{systemId}/{id}", c => c.Store.Bills(c.User, true).FirstOrDefault(b => b.Id == c.Long("id")) ?? throw new Refusal(404, "No such invoice"));
			Post("/outgoingInvoices/ppGet/{systemId}/{purse}/{id}", c => c.Store.Bills(c.User, false).FirstOrDefault(b => b.Id == c.Long("id")) ?? throw new Refusal(404, "No such invoice"));

			// A protected transfer: its receiver completes it with its code, or sends it back
			Put("/transactions/{id}", c => { c.Store.Finish(c.User, c.Long("id"), c.Body<TalvoTorWebModelsTransactionsFinishTransactionModel>()?.Code); return null; });
			Delete("/incomingInvoices/{id}/{systemId}", c => All.First(r => r.Verb == "DELETE" && r.Template == "/incomingInvoices/{id}").Handler(c));

			// A crypto top-up address is made for a purse that can have one, and kept
			Get("/purseTopupAddress/{purse}", c => TopupAddress(c, TopupPurse(c)));
			Post("/purseTopupAddress/create/{purse}", c =>
			{
				var purse = TopupPurse(c);
				if (!c.Store.TopupAddresses.ContainsKey(purse.PurseName))
				{
					const string letters = "123456789ABCDEFGHJKLMNPQRSTUVWXYZabcdefghijkmnopqrstuvwxyz";
					c.Store.TopupAddresses[purse.PurseName] = "T" + new string(Enumerable.Range(0, 33).Select(_ => letters[Random.Shared.Next(letters.Length)]).ToArray());
				}
				return TopupAddress(c, purse);
			});

			// A payment link: a payment request anyone can pay into the purse (deep link lmi?sid=)
			Put("/paymentLink/{purse}", c =>
			{
				var m = c.Body<TalvoTorWebModelsPaymentLinkCreatePaymentLinkModel>();
				var purse = c.User.Purses.FirstOrDefault(p => p.PurseName == c["purse"]) ?? throw new Refusal(400, "The purse is not yours");
				if (m.Amount <= 0 || string.IsNullOrWhiteSpace(m.Notes))
					throw new Refusal(400, "The amount and the description are needed");
				var sid = Guid.NewGuid().ToString("N");
				c.Store.MerchantPayments.Add(new TalvoTorWebModelsWmMerchantPaymentDetailsModel
				{
					Ui = new TalvoTorWebModelsWmMerchantUiModel { Title = c.User.Nick },
					Payment = new TalvoTorWebModelsWmMerchantPaymentDataModel
					{
						SessionId = sid, Purse = purse.PurseName, Amount = m.Amount,
						Prices = new List<TalvoTorWebModelsWmMerchantPaymentPriceModel> { new TalvoTorWebModelsWmMerchantPaymentPriceModel { Amount = m.Amount, Currency = purse.Currency } },
					},
					Items = new List<TalvoTorWebModelsWmMerchantPaymentDetailsItemModel>
					{
						new TalvoTorWebModelsWmMerchantPaymentDetailsItemModel { Name = "Payment", Value = m.Notes },
						new TalvoTorWebModelsWmMerchantPaymentDetailsItemModel { Name = "Amount", Type = "amount" },
						new TalvoTorWebModelsWmMerchantPaymentDetailsItemModel { Name = "Fee", Type = "fee" },
					},
				});
				return new TalvoTorWebModelsPaymentLinkCreatePaymentLinkResultModel { Link = "quaritro://lmi?sid=" + sid, ValidityPeriodHours = m.ValidityPeriodHours ?? 168 };
			});

			Donate();
			Confirmation();
		}

		/// <summary>A purse's menu: the menu of its kind (a pseudo purse's when a system is named), each item that takes a purse for this purse.</summary>
		static TalvoTorWebModelsPurseActionsMenuActionsModel PurseMenu(Call c, string key)
		{
			var system = c.Int("systemId");
			var purse = c["purse"];
			var own = c.User.Purses.FirstOrDefault(p => p.PurseName == purse);
			bool Fits(TalvoTorWebModelsPurseActionsActionMenuItemModel i) => i.Tag switch
			{
				"CryptoTopup" => own?.CanHaveTopupAddress == true,
				"ExchangeSend" or "ExchangeTopup" => own != null && c.User.Purses.Any(p => p.Type != own.Type && c.Store.Rates.Keys.Any(k => k.Contains(purse[0]) && k.Contains(p.PurseName[0]))),
				"EpiToWmpTopup" => system == 1002,
				_ => true,
			};
			var menu = Menu(c, system == 0 ? key : "pseudoP" + key.Substring(1));
			return new TalvoTorWebModelsPurseActionsMenuActionsModel
			{
				Version = menu.Version,
				Items = menu.Items.Where(Fits).Select(i => new TalvoTorWebModelsPurseActionsActionMenuItemModel
				{
					Kind = i.Kind, Group = i.Group, Tag = i.Tag, Title = i.Title, Description = i.Description, IconUrl = i.IconUrl, IconUrlFullSize = i.IconUrlFullSize,
					Url = i.Url, Items = i.Items, ParameterValue = TakesPurse.Contains(i.Tag) ? purse : null,
				}).ToList(),
			};
		}

		/// <summary>The tags of the screens that take a purse as their menu item's value (ActionMenuItemModelExtensions.GetItemForAppPage); the others take none of it (a currency).</summary>
		static readonly HashSet<string> TakesPurse = new HashSet<string>
		{
			"IssueInvoice", "WmToPurse", "WmToPhone", "TopupFromOtherPurse", "WithdrawToCard", "ReplenishFromCard", "CardDebit", "TopupPurseFromBankCard", "TopupBankCardFromPurse",
			"TopupPurseFromSbp", "ExchangeTopup", "ExchangeSend", "CryptoWithdrawal", "CryptoTopup", "PaymerPayoff", "EpiToWmpTopup", "CreatePaymentLink",
		};

		static TalvoTorWebModelsPursesPseudoPurseType PseudoPurseType(Call c, int system, string type) =>
			c.Store.PseudoPurseSystems.Where(s => s.Id == system).SelectMany(s => s.Types).FirstOrDefault(t => t.CreateType == type) ?? throw new Refusal(400, "No such purse type");

		static TalvoTorWebModelsPursesPseudoPurse PseudoPurse(Call c, int system, string name) =>
			c.User.PseudoPurses.FirstOrDefault(p => p.SystemId == system && p.PurseName == name) ?? throw new Refusal(404, "No such purse");

		static T PseudoInvoices<T>(Call c, bool incoming, Func<TalvoTorWebModelsPursesPseudoPurse, bool> which, Func<List<TalvoTorWebModelsInvoice>, int, T> page)
		{
			var purses = c.Store.Users.SelectMany(u => u.PseudoPurses).Where(which).Select(p => p.PurseName).ToHashSet();
			DateTime from = c.Date("from"), to = c.Date("to");
			var list = c.Store.Bills(c.User, incoming).Where(b => purses.Contains(b.IssuerPurse) && b.IssueDate >= from && b.IssueDate <= to).ToList();
			return page(list, list.Count);
		}

		static TalvoTorWebModelsPursesPurse TopupPurse(Call c) =>
			c.User.Purses.FirstOrDefault(p => p.PurseName == c["purse"] && p.CanHaveTopupAddress) ?? throw new Refusal(400, "The purse cannot have a top-up address");

		static TalvoTorWebModelsPurseTopupAddressPurseTopupAddress TopupAddress(Call c, TalvoTorWebModelsPursesPurse purse) =>
			c.Store.TopupAddresses.TryGetValue(purse.PurseName, out var a)
				? new TalvoTorWebModelsPurseTopupAddressPurseTopupAddress { Address = a, QrCodeText = "tron:" + a, Comment = $"Money sent here comes into {purse.PurseName}" }
				: new TalvoTorWebModelsPurseTopupAddressPurseTopupAddress();

		static void Donate()
		{
			// Donation links: made with their payment methods (each paid into purses of the user's), read, edited, deleted
			Get("/wmDonate/linkOptions", c => c.Store.DonateOptions);
			Get("/wmDonate/paymentMethods", c => c.Store.DonatePaymentMethods);
			Get("/wmDonate/links", c => c.Store.DonateLinks.Where(l => l.Wmid == c.User.Wmid).Select(l => new TalvoTorWebModelsWmDonateLinkModel
			{
				Id = l.Id, DisplayName = l.DisplayName,
				Customization = new TalvoTorWebModelsWmDonateWmidLinkCustomizationModel { Title = l.Customization.Title, Recipient = l.Customization.Recipient },
			}).ToList());
			Post("/wmDonate/createLink", c =>
			{
				var m = c.Body<TalvoTorWebModelsWmDonateCreateLinkModel>();
				if (c.Store.DonateOptions.MaxLinkCount > 0 && c.Store.DonateLinks.Count(l => l.Wmid == c.User.Wmid) >= c.Store.DonateOptions.MaxLinkCount)
					throw new Refusal(400, "Too many links");
				var id = Guid.NewGuid();
				var k = m.Customization;
				c.Store.DonateLinks.Add(new TalvoTorWebModelsWmDonateLinkDetailsModel
				{
					Id = id, DisplayName = m.DisplayName, Wmid = c.User.Wmid,
					Urls = new TalvoTorWebModelsWmDonateUrlsModel { Universal = "https://donate.example/" + id.ToString("N") },
					Customization = new TalvoTorWebModelsWmDonateCustomizationDataModel { Title = k?.Title, Recipient = k?.Recipient, Purpose = k?.Purpose, DefaultTheme = k?.DefaultTheme },
					PaymentMethods = DonateMethods(c, m.PaymentMethods),
				});
				return id;
			});
			Get("/wmDonate/link/{id}", DonateLink);
			Put("/wmDonate/editLink/{id}", c =>
			{
				var l = DonateLink(c);
				var m = c.Body<TalvoTorWebModelsWmDonateEditLinkModel>();
				l.DisplayName = m.DisplayName ?? l.DisplayName;
				if (m.PaymentMethods != null)
					l.PaymentMethods = DonateMethods(c, m.PaymentMethods);
				return new TalvoTorWebModelsWmDonateEditLinkResult();
			});
			Delete("/wmDonate/link/{id}", c => { c.Store.DonateLinks.Remove(DonateLink(c)); return null; });
			Post("/wmDonate/createSticker/{id}", c => new TalvoTorWebModelsWmDonateCreateStickerResult { StickerUrl = DonateLink(c).Urls.Universal + "/sticker" });
		}

		static TalvoTorWebModelsWmDonateLinkDetailsModel DonateLink(Call c) =>
			c.Store.DonateLinks.FirstOrDefault(l => l.Id == c.Guid("id") && l.Wmid == c.User.Wmid) ?? throw new Refusal(404, "No such link");

		/// <summary>The methods named, each with the user's purses of its currencies; every method is listed, those not named off.</summary>
		static List<TalvoTorWebModelsWmDonatePaymentMethodDataModel> DonateMethods(Call c, List<TalvoTorWebModelsWmDonateCreateLinkPaymentMethodData> methods)
		{
			methods ??= new List<TalvoTorWebModelsWmDonateCreateLinkPaymentMethodData>();
			var mine = c.User.Purses.Select(p => (p.PurseName, p.Currency)).Concat(c.User.PseudoPurses.Select(p => (p.PurseName, p.Currency))).ToList();
			foreach (var m in methods)
			{
				var known = c.Store.DonatePaymentMethods.FirstOrDefault(x => x.Method == m.Method) ?? throw new Refusal(400, "No such payment method");
				if (m.PurseNumbers == null || m.PurseNumbers.Count == 0 || m.PurseNumbers.Any(p => !mine.Any(x => x.PurseName == p && known.PurseCurrencies.Contains(x.Currency, StringComparer.OrdinalIgnoreCase))))
					throw new Refusal(400, "A purse of the method's currencies is needed");
			}
			return c.Store.DonatePaymentMethods.Select(x => methods.FirstOrDefault(m => m.Method == x.Method) is var m && m != null
				? new TalvoTorWebModelsWmDonatePaymentMethodDataModel(x.Method, true, m.PurseNumbers)
				: new TalvoTorWebModelsWmDonatePaymentMethodDataModel(x.Method, false, new List<string>())).ToList();
		}

		static void Confirmation()
		{
			// The SMS a confirmation code went by: delivered at once, sent again after a minute
			Get("/confirmation/smsStatus/{smsId}", c =>
			{
				var (_, _, sent) = Sms(c);
				var wait = (int)Math.Max(0, 60 - (DateTime.UtcNow - sent).TotalSeconds);
				return new TalvoTorWebModelsConfirmationSmsStatusModel
				{
					Created = sent, StatusUpdated = sent, Status = "Delivered", SendingRetries = 1, Resendable = wait == 0, UntilResendableSeconds = wait,
				};
			});
			Post("/confirmation/resendSms/{smsId}", c =>
			{
				var (id, code, _) = Sms(c);
				c.Store.ConfirmationCodes[id] = (code, c["smsId"], DateTime.UtcNow);
				Console.WriteLine($"SMS to {c.User.Login ?? c.User.Wmid}: the confirmation code is {code}");
				return null;
			});
		}

		static (Guid Id, string Code, DateTime Sent) Sms(Call c)
		{
			var e = c.Store.ConfirmationCodes.FirstOrDefault(x => x.Value.SmsId == c["smsId"]);
			return e.Value.SmsId != null ? (e.Key, e.Value.Code, e.Value.Sent) : throw new Refusal(404, "No such SMS");
		}

		/// <summary>
		/// A confirmation by SMS, push or captcha gets a code, sent to the user's phone or device or
		/// shown in the captcha's picture (written to the log, a push as the data the device takes:
		/// no SMS or push goes out); the push is waited for a minute.
		/// </summary>
		static void SendCode(TalvoTorWebModelsConfirmationConfirmationInitiateRequest m, TalvoTorWebModelsConfirmationConfirmationInitiateResult r, Store store, Store.User user)
		{
			if ((int)m.Type != 8 && (int)m.Type != 64 && (int)m.Type != 256)
				return;
			var code = Random.Shared.Next(10000, 100000).ToString();
			var sms = (int)m.Type == 8 ? Guid.NewGuid().ToString("N") : null;
			store.ConfirmationCodes[r.ConfirmationId] = (code, sms, DateTime.UtcNow);
			r.SmsId = sms;
			if ((int)m.Type == 256)
			{
				// A captcha: the picture of the code (its reader, the user, reads it from the log).
				r.Base64Image = "data:image/png;base64," + Convert.ToBase64String(CaptchaPng(code));
				Console.WriteLine($"Captcha for {user.Wmid}: the confirmation code is {code}");
				return;
			}
			r.RetryMs = sms == null ? 60000 : 0;
			Console.WriteLine(sms != null ? $"SMS to {user.Login ?? user.Wmid}: the confirmation code is {code}"
				: $"Push to {user.Wmid}: {{\"user\":\"{user.Wmid}\",\"title\":\"Confirmation\",\"text\":\"Code {code}\",\"jsonData\":{{\"type\":613,\"data\":{{\"confirmationId\":\"{r.ConfirmationId}\",\"code\":\"{code}\"}}}}}}");
		}

		/// <summary>The digits 0-9 as 3 by 5 cells, row by row from the top, a row's cells from the left (the highest bit first).</summary>
		static readonly int[] Digits = { 0x7b6f, 0x2c97, 0x73e7, 0x73cf, 0x5bc9, 0x79cf, 0x79ef, 0x7292, 0x7bef, 0x7bcf };

		/// <summary>A captcha's picture: the code's digits drawn dark on light, 8 pixels a cell, as a PNG.</summary>
		static byte[] CaptchaPng(string code)
		{
			const int cell = 8;
			int width = (code.Length * 4 + 1) * cell, height = 7 * cell;
			var png = BigGustave.PngBuilder.Create(width, height, false);
			for (var y = 0; y < height; y++)
				for (var x = 0; x < width; x++)
				{
					int cx = x / cell - 1, cy = y / cell - 1, digit = cx / 4;
					var dark = cx >= 0 && cx % 4 < 3 && digit < code.Length && cy >= 0 && cy < 5 && (Digits[code[digit] - '0'] >> (14 - cy * 3 - cx % 4) & 1) == 1;
					var shade = dark ? (byte)40 : (byte)230;
					png.SetPixel(shade, shade, shade, x, y);
				}
			return png.Save();
		}

		/// <summary>The answer to a confirmation that sent a code must be that code.</summary>
		static void CheckCode(Call c)
		{
			if (c.Store.ConfirmationCodes.TryGetValue(c.Guid("confirmationId"), out var sent) && c.Body<TalvoTorWebModelsConfirmationVerifyAnswerModel>()?.Answer != sent.Code)
				throw new Refusal(400, "Wrong code");
		}

		/// <summary>An operation started is confirmed as its user confirms (Store.ConfirmBy).</summary>
		public static object ConfirmedAsUserConfirms(Call c, object result)
		{
			if (result is TalvoTorWebModelsInitiateTransactionResult r && c.User != null && c.Store.ConfirmBy.TryGetValue(c.User.Wmid, out var by))
				r.ConfirmationMethods = (TalvoTorWebModelsInitiateTransactionResult.ConfirmationMethodsEnum)by;
			return result;
		}
	}
}

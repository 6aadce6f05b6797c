/*
 * Recognizes payment codes and links in scanned or pasted text. Where a handler's own checks fail
 * it returns false. On a match it packs an account, an optional amount and extra parameters into a
 * PayDataSource with a constant service id and pushes the Pay page, or for login and merchant
 * links their Index page, then returns true. ST0001QrCodeHandler subclasses read a key/value
 * dictionary from ParseQueryString. RegexBarCodeHandler subclasses pass their pattern to the base
 * constructor. LinkHandler subclasses declare their accepted event sources and use the inherited
 * Navigation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using App.Core.AppScheme;
using App.Core.IncomingEvents;
using App.Utils.Extensions;
using TelleTix.Controls.Models;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Mvvm;
using TelleTix.ViewModels;
using TelleTix.ViewModels.AppAuth;
using TelleTix.ViewModels.WmMerchant;
using IO.Swagger.Model;
using TelleTix.ViewModels.Telepay;

namespace TelleTix.ViewModels.QrCode
{
	using Pay = TelleTix.ViewModels.Telepay.Pay;

	public class GkuQrCodeHandler : ST0001QrCodeHandler
	{
		private readonly ViewModelNavigation _nav;

		public GkuQrCodeHandler(ViewModelNavigation nav)
		{
			_nav = nav;
		}

		private const string ServiceName = "44822770069";

		/// <summary>
		/// Two gates must pass: ServiceName must equal the constant exactly, and Name must contain
		/// the marker substring. Required keys are read with the dictionary indexer, which throws
		/// if the key is absent, while optional keys use GetValue.
		/// </summary>
		public override async Task<bool> HandleImpl(string text)
		{
			var qs = ParseQueryString(text);
			var serviceName = qs["ServiceName"];
			if (ServiceName != serviceName)
			{
				return false;
			}

			var name = qs["Name"];
			if (!name.Contains("ЖКУ"))
			{
				return false;
			}

			var persAcc = qs["PersAcc"];
			var paymPeriod = qs["PaymPeriod"];
			// The amount comes from "sum", falling back to "amount" only when the first lookup
			// gives null; an empty result leaves the amount unset.
			var amount = qs.GetValue("sum") ?? qs.GetValue("amount");
			PayDataSource ds;
			if (!string.IsNullOrEmpty(amount))
			{
				var amountDecimal = ParseAmountFromCents(amount);
				ds = new PayDataSource(73, persAcc, amountDecimal);
			}
			else
			{
				ds = new PayDataSource(73, persAcc, null);
			}

			// The payment period is sent as a "period" parameter in both branches.
			ds.Parameters.Add(new TalvoTorWebModelsTelepayPaymentParameter("period", paymPeriod));
			await _nav.PushAsync<Pay>((vm, p) =>
			{
				vm.PayDataSource = ds;
			}).ConfigureAwait(false);
			return true;
		}
	}

	public class RostelecomQrCodeHandler : ST0001QrCodeHandler
	{
		private readonly ViewModelNavigation _nav;

		public RostelecomQrCodeHandler(ViewModelNavigation nav)
		{
			_nav = nav;
		}

		private const string PayeeINN = "7707049388";

		/// <summary>
		/// Matches only when PayeeINN equals the constant. The account comes from "phone" if that
		/// value is non-empty, otherwise from "PersAcc", and each picks its own service id, so a
		/// code carrying both uses the phone. With neither, the text is declined.
		/// </summary>
		public override async Task<bool> HandleImpl(string text)
		{
			var qs = ParseQueryString(text);
			var payeeInn = qs["PayeeINN"];
			if (PayeeINN != payeeInn)
			{
				return false;
			}
			int serviceId;
			string accountValue;
			var phoneAccountValue = qs.GetValue("phone");
			var persAccAccountValue = qs.GetValue("PersAcc");
			if (!string.IsNullOrEmpty(phoneAccountValue))
			{
				accountValue = phoneAccountValue;
				serviceId = 4458;
			}
			else if (!string.IsNullOrEmpty(persAccAccountValue))
			{
				accountValue = persAccAccountValue;
				serviceId = 4459;
			}
			else
			{
				return false;
			}

			// Unlike the optional keys, "sum" is read with the indexer, so the code must carry it.
			var amount = ParseAmountFromCents(qs["sum"]);
			var ds = new PayDataSource(serviceId, accountValue, amount);
			await _nav.PushAsync<Pay>((vm, p) =>
			{
				vm.PayDataSource = ds;
			}).ConfigureAwait(false);
			return true;
		}
	}

	public class SbpLinkHandler : LinkHandler
	{
		private const string Prefix = "https://qr.nspk.ru/";

		/// <summary>
		/// Accepts clipboard text as well as deep links and camera scans; the other link handlers
		/// here take only camera and deep links.
		/// </summary>
		protected override EventSource[] GetSupportedSources()
		{
			return new[]
			{
				EventSource.Clipboard,
				EventSource.DeepLink,
				EventSource.Camera
			};
		}


		protected override async Task<bool> HandleImpl(LinkData data)
		{
			var text = data.Url;
			// The prefix test ignores case, and only after it passes is the text parsed as a Uri.
			// The path without its leading slash becomes the code id.
			if (!text.StartsWith(Prefix, StringComparison.OrdinalIgnoreCase))
			{
				return false;
			}
			var uri = new Uri(text);
			var id = uri.AbsolutePath.TrimStart('/');
			var qs = uri.Query.ParseQueryString();
			var qrTypeStr = qs["type"];
			// The "type" value must be an integer, since int.Parse throws on anything else; it
			// selects the label built in GetQrCodeType.
			var qrType = int.Parse(qrTypeStr);
			var amount = ParseAmountFromCents(qs["sum"]);
			var cur = qs["cur"];
			var bank = qs["bank"];
			// These display rows go to the Pay page as PseudoFields. The amount row keeps up to
			// two decimals and upper-cases the currency, so 12.50 with "abc" shows "12.5 ABC".
			var fieldDataSource = new List<FormFieldPart>(3)
			{
				new OneRowTextDisplayField(Resx.SR.Telepay_Sbp_QrCodeType, GetQrCodeType(qrType)),
				new OneRowTextDisplayField(Resx.SR.Telepay_Sbp_Amount, string.Format("{0:0.##} {1}", amount, cur.ToUpperInvariant()))
				{
					TextColor = GuiHelper.Colors.NegativeAmountColor
				},
				new OneRowTextDisplayField(Resx.SR.Telepay_Sbp_Bank, bank),
				new OneRowTextDisplayField(Resx.SR.Telepay_Sbp_QrCodeId, id),

			};
			const int serviceId = 5248;
			// The code id is the account value and no amount is preset; the amount appears only in
			// the display rows.
			var ds = new PayDataSource(serviceId, id, null);
			await this.Navigation.PushAsync<Pay>((vm, p) =>
			{
				vm.PayDataSource = ds;
				vm.PseudoFields = fieldDataSource;
				vm.AutoSubmit = true;
				vm.HideFields = true;
			}).ConfigureAwait(false);
			return true;
		}

		private static string GetQrCodeType(int val)
		{
			// Builds the resource name from the number, so type 2 reads Telepay_Sbp_QrCodeType_2.
			// A missing resource makes GetString return null, and the bare number is shown
			// instead.
			var v = Resx.SR.ResourceManager.GetString($"Telepay_Sbp_QrCodeType_{val}") ?? val.ToString();
			return v;
		}
	}

	public class AppAuthLinkHandler : LinkHandler
	{
		/// <summary>
		/// Matched case-insensitively against the start of the text in HandleImpl.
		/// </summary>
		protected static readonly string[] Prefixes = new[]
		{
			"https://login.paytransfer.example/better/App/",
			"https://login.paytransfer.example/App/",
			"https://login.paynet.example/better/App/",
			"https://login.paynet.example/App/",
			"https://login.paysite.example/better/App/",
			"https://login.paysite.example/App/"
		};

		protected override EventSource[] GetSupportedSources()
		{
			return new[] { EventSource.Camera, EventSource.DeepLink };
		}

		protected override async Task<bool> HandleImpl(LinkData data)
		{
			var text = data.Url;
			if (!Prefixes.Any(x => text.StartsWith(x, StringComparison.OrdinalIgnoreCase)))
			{
				return false;
			}
			var uri = new Uri(text);
			// The id is the last path segment stripped of slashes, so a path ending in /App/abc/
			// still gives "abc".
			var id = uri.Segments.Last().Trim('/');
			// Both return flags are true only for deep links and false for camera scans.
			var returnToLauncher = data.Src == EventSource.DeepLink;
			await this.Navigation.PushAsync<AppAuth.Index>((vm, p) =>
			{
				vm.ScannedUrl = text;
				vm.ReturnToLauncher = returnToLauncher;
				vm.ForceDeviceReturn = returnToLauncher;
				vm.Id = id;
			}).ConfigureAwait(false);
			return true;
		}
	}

	public class WmMerchantLinkHandler : LinkHandler
	{
		/// <summary>
		/// Payment and paydl page prefixes on several hosts; the query string after them is parsed
		/// for "gid".
		/// </summary>
		private static readonly string[] Prefixes = new[]
		{
			"https://merchant.paytransfer.example/lmi/payment.asp",
			"https://merchant.paytransfer.example/lmi/paydl.asp",
			"https://merchant.paysite.example/lmi/payment.asp",
			"https://merchant.paysite.example/lmi/paydl.asp",
			"https://merchant.paysite-ru.example/lmi/payment.asp",
			"https://merchant.paysite-ru.example/lmi/paydl.asp",
			"https://merchant.paynet.example/lmi/payment.asp",
			"https://merchant.paynet.example/lmi/paydl.asp",
			"https://merchant.paytransfer.example/better/lmi/payment.asp",
			"https://merchant.paytransfer.example/better/lmi/paydl.asp"
		};

		protected override EventSource[] GetSupportedSources()
		{
			return new[] { EventSource.Camera, EventSource.DeepLink };
		}

		protected override async Task<bool> HandleImpl(LinkData data)
		{
			var text = data.Url;
			if (!Prefixes.Any(x => text.StartsWith(x, StringComparison.OrdinalIgnoreCase)))
			{
				return false;
			}
			var uri = new Uri(text);
			var queryString = uri.Query;
			var qs = queryString.ParseQueryString();
			// gid is optional and is passed on exactly as read, even when the link has none.
			var gid = qs.GetValue("gid");

			await this.Navigation.PushAsync<WmMerchant.Index>((vm, p) =>
			{
				vm.ScannedUrl = text;
				// IsQrScan is true only when the link came from the camera.
				vm.IsQrScan = data.Src == EventSource.Camera;
				vm.Gid = gid;
			}).ConfigureAwait(false);
			return true;
		}
	}

	public class PropertyTaxAztecCodeHandler : ST0001QrCodeHandler
	{
		private readonly ViewModelNavigation _nav;

		/// <summary>
		/// Twenty digits in all: 182 followed by 17 more.
		/// </summary>
		private const string UinRegex = @"^182\d{17}$";

		public PropertyTaxAztecCodeHandler(ViewModelNavigation nav)
		{
			_nav = nav;
		}

		/// <summary>
		/// Accepted only when docIdx is a full 20-digit index starting with 182. That index alone
		/// becomes the account, with no amount preset.
		/// </summary>
		public override async Task<bool> HandleImpl(string text)
		{
			var qs = ParseQueryString(text);
			var docIdx = qs["docIdx"];
			if (!System.Text.RegularExpressions.Regex.IsMatch(docIdx, UinRegex, System.Text.RegularExpressions.RegexOptions.Compiled))
			{
				return false;
			}
			var taxPeriod = qs["TaxPeriod"];
			PayDataSource ds = new PayDataSource(4317, docIdx, null);
			await _nav.PushAsync<Pay>((vm, p) =>
			{
				vm.PayDataSource = ds;
			}).ConfigureAwait(false);
			return true;
		}
	}

	public class PropertyTaxPd4CodeHandler : BarCodeHandler
	{
		private readonly ViewModelNavigation _nav;

		/// <summary>
		/// Splits on '|' keeping empty entries, so positions stay fixed when a field is blank:
		/// "a||b" gives three entries.
		/// </summary>
		protected static string[] ParseQueryString(string query)
		{
			return query.Split('|', StringSplitOptions.None).ToArray();
		}

		private const string UinRegex = @"^182\d{17}$";

		public PropertyTaxPd4CodeHandler(ViewModelNavigation nav)
		{
			_nav = nav;
		}

		private const string Prefix = "PD4Nalog";

		/// <summary>
		/// Text without the prefix is declined before any splitting, as an already completed false
		/// task.
		/// </summary>
		public override Task<bool> Handle(string text)
		{
			if (!text.StartsWith(Prefix))
			{
				return Task.FromResult(false);
			}

			return HandleImpl(text);
		}

		public async Task<bool> HandleImpl(string text)
		{
			var qs = ParseQueryString(text);
			// The document index is the fourth '|' field; text with fewer than four fields makes
			// this index access throw.
			var docIdx = qs[3];
			if (!System.Text.RegularExpressions.Regex.IsMatch(docIdx, UinRegex, System.Text.RegularExpressions.RegexOptions.Compiled))
			{
				return false;
			}
			PayDataSource ds = new PayDataSource(4317, docIdx, null);
			await _nav.PushAsync<Pay>((vm, p) =>
			{
				vm.PayDataSource = ds;
			}).ConfigureAwait(false);
			return true;
		}
	}

	public class FreeFormQrCodeHandler : ST0001QrCodeHandler
	{
		private readonly ViewModelNavigation _nav;

		public FreeFormQrCodeHandler(ViewModelNavigation nav)
		{
			_nav = nav;
		}

		private const string Template = @"Оплата {0}. Без НДС";
		private const string Template2 = @"{0}. Без НДС";

		/// <summary>
		/// Name, PersonalAcc, BIC and Sum are required and read with the indexer. The other keys
		/// are optional. PersonalAcc becomes the account and Sum the preset amount.
		/// </summary>
		public override async Task<bool> HandleImpl(string text)
		{
			var qs = ParseQueryString(text);
			var name = qs["Name"];
			var personalAcc = qs["PersonalAcc"];
			var bankBik = qs["BIC"];
			var payeeInn = qs.GetValue("payeeINN");
			var oktmo = qs.GetValue("OKTMO");
			var cbc = qs.GetValue("CBC");
			var uin = qs.GetValue("UIN");
			var payeeKpp = qs.GetValue("KPP");
			var purpose = qs.GetValue("Purpose");
			var sum = ParseAmountFromCents(qs["Sum"]);
			// The purpose is rebuilt from the supplied one plus extra fields before it is added as
			// a parameter.
			purpose = CreatePurpose(purpose, qs);

			const int serviceId = 4646;
			var ds = new PayDataSource(serviceId, personalAcc, sum);

			// Payee name and bank BIK are always added, even if empty, while each later parameter
			// is added only when non-empty.
			ds.Parameters.Add(new TalvoTorWebModelsTelepayPaymentParameter("payeeName", name));
			ds.Parameters.Add(new TalvoTorWebModelsTelepayPaymentParameter("bankBIK", bankBik));
			if (!string.IsNullOrEmpty(payeeInn))
			{
				ds.Parameters.Add(new TalvoTorWebModelsTelepayPaymentParameter("payeeINN", payeeInn));
			}
			if (!string.IsNullOrEmpty(payeeKpp))
			{
				ds.Parameters.Add(new TalvoTorWebModelsTelepayPaymentParameter("payeeKPP", payeeKpp));
			}
			if (!string.IsNullOrEmpty(purpose))
			{
				ds.Parameters.Add(new TalvoTorWebModelsTelepayPaymentParameter("purpose", purpose));
			}
			if (!string.IsNullOrEmpty(oktmo))
			{
				ds.Parameters.Add(new TalvoTorWebModelsTelepayPaymentParameter("OKTMO", oktmo));
			}

			if (!string.IsNullOrEmpty(cbc))
			{
				ds.Parameters.Add(new TalvoTorWebModelsTelepayPaymentParameter("CBC", cbc));
			}
			if (!string.IsNullOrEmpty(uin))
			{
				ds.Parameters.Add(new TalvoTorWebModelsTelepayPaymentParameter("UIN", uin));
			}
			await _nav.PushAsync<Pay>((vm, p) =>
			{
				vm.PayDataSource = ds;
			}).ConfigureAwait(false);
			return true;
		}

		/// <summary>
		/// Builds the purpose text: the supplied purpose, if any, then each listed key with a
		/// non-blank value, in table order and with its prefix. A value the supplied purpose
		/// already contains, ignoring case, is skipped. Adding stops at the first piece that would
		/// exceed MaxPursposeLen. The result is wrapped in Template when no purpose was given, else
		/// in Template2. E.g. no purpose with PersAcc "12" and PaymPeriod "0524" gives "Оплата л/с
		/// 12 за 0524. Без НДС".
		/// </summary>
		private static string CreatePurpose(string purpose, Dictionary<string, string> qs)
		{
			(string key, string prefix)[] arr = new[] {
				("PersAcc", "л/с"),
				("PaymPeriod", "за"),
				("LastName", ""),
				("FirstName", ""),
				("MiddleName", ""),
				("PayerAddress", ""),
				("Contract", "договор"),
				("Flat", "кв."),
				("Phone", "тел."),
				("ChildFio", "ФИО"),
				("BirthDate", "д.р."),
				("UIN", "УИН"),
				("PersonalAccount", ""),
				("DocIdx", ""),
				("PensAcc", ""),
				("PayerIdType", ""),
				("PayerIdNum", ""),
				("PaymTerm", ""),
				("ServiceName", ""),
				("CounterId", ""),
				("CounterVal", ""),
				("QuittId", ""),
				("QuittDate", ""),
				("InstNum", ""),
				("ClassNum", ""),
				("SpecFio", ""),
				("AddAmount", ""),
				("RuleId", ""),
				("ExecId", ""),
				("RegType", ""),
				("TechCode", ""),
			};
			var sb = new StringBuilder();
			var hasNoBase = string.IsNullOrEmpty(purpose);
			if (!hasNoBase)
			{
				sb.Append(purpose + " ");
			}

			foreach (var (key, prefix) in arr)
			{
				var val = qs.GetValue(key)?.Trim();
				if (string.IsNullOrEmpty(val))
				{
					continue;
				}
				if (hasNoBase || !purpose.Contains(val, StringComparison.OrdinalIgnoreCase))
				{
					// Value X with prefix "кв." becomes "кв. X ", and with an empty prefix just "X
					// "; the trailing space is trimmed at the end.
					var s = (string.IsNullOrEmpty(prefix) ? null : prefix + " ") + val + " ";
					if (sb.Length + s.Length > MaxPursposeLen)
					{
						break;
					}
					sb.Append(s);
				}
			}
			return string.Format(hasNoBase ? Template : Template2, sb.ToString().TrimEnd());
		}

		/// <summary>
		/// Template has 19 characters, of which 16 stay once {0} is replaced, so 210 - 16 = 194
		/// characters are left for the inserted text. When no purpose is given, the Template result
		/// is therefore at most 210 characters.
		/// </summary>
		private static readonly int MaxPursposeLen = 210 - (Template.Length - 3);
	}

	public class GibddFinesBarCodeHandler : ST0001QrCodeHandler
	{
		private readonly ViewModelNavigation _nav;

		public GibddFinesBarCodeHandler(ViewModelNavigation nav)
		{
			_nav = nav;
		}

		/// <summary>
		/// Takes the "uin" key, which must be exactly 20 digits, as the account, with no amount
		/// preset.
		/// </summary>
		public override async Task<bool> HandleImpl(string text)
		{
			var qs = ParseQueryString(text);
			var uin = qs["uin"];
			const string uinRegex = @"^\d{20}$";
			if (!System.Text.RegularExpressions.Regex.IsMatch(uin, uinRegex, System.Text.RegularExpressions.RegexOptions.Compiled))
			{
				return false;
			}
			PayDataSource ds = new PayDataSource(4314, uin, null);
			await _nav.PushAsync<Pay>((vm, p) =>
			{
				vm.PayDataSource = ds;
			}).ConfigureAwait(false);
			return true;
		}
	}

	public class GibddFinesQrCodeHandler : RegexBarCodeHandler
	{
		private readonly ViewModelNavigation _nav;

		/// <summary>
		/// The pattern given to the base is anchored at both ends, so it covers the whole text, and
		/// HandleImpl uses the entire text as the account.
		/// </summary>
		public GibddFinesQrCodeHandler(ViewModelNavigation nav) : base(@"^\d{20}$")
		{
			_nav = nav;
		}

		public override async Task<bool> HandleImpl(string text)
		{
			PayDataSource ds = new PayDataSource(4314, text, null);
			await _nav.PushAsync<Pay>((vm, p) =>
			{
				vm.PayDataSource = ds;
			}).ConfigureAwait(false);
			return true;
		}
	}

	public class GkuBarCodeHandler : RegexBarCodeHandler
	{
		private readonly ViewModelNavigation _nav;

		/// <summary>
		/// 33 digits: a 10-digit account, a month from 01 to 12, a two-digit year, then two 7-digit
		/// groups.
		/// </summary>
		public GkuBarCodeHandler(ViewModelNavigation nav) : base(@"^(\d{10})((?:0[1-9])|(?:1[0-2]))(\d{2})(\d{7})(\d{7})$")
		{
			_nav = nav;
		}

		public override async Task<bool> HandleImpl(string text)
		{
			// The first ten characters, the account group of the pattern, become the account
			// value.
			var groups = text.Substring(0, 10);
			// The four digits for month and year are read together and sent as four digits, so "0524"
			// stays "0524".
			var month = int.Parse(text.Substring(10, 4));
			PayDataSource ds = new PayDataSource(73, groups, null);
			ds.Parameters.Add(new TalvoTorWebModelsTelepayPaymentParameter("period", month.ToString("D4")));
			await _nav.PushAsync<Pay>((vm, p) =>
			{
				vm.PayDataSource = ds;
			}).ConfigureAwait(false);
			return true;
		}
	}

	public class MgtsBarCodeHandler : RegexBarCodeHandler
	{
		private readonly ViewModelNavigation _nav;

		/// <summary>
		/// 21 digits: a 10-digit contract starting with 495 or 499, a 4-digit apartment and a
		/// 7-digit sum.
		/// </summary>
		public MgtsBarCodeHandler(ViewModelNavigation nav) : base(@"^((?:495|499)\d{7})(\d{4})(\d{7})$")
		{
			_nav = nav;
		}

		public override async Task<bool> HandleImpl(string text)
		{
			var contract = text.Substring(0, 10);
			// Parsing to int drops leading zeros, so apartment "0012" is sent as "12".
			var apart = int.Parse(text.Substring(10, 4));
			// The last seven digits, positions 14 to 20, are the amount given to
			// ParseAmountFromCents.
			var sum = ParseAmountFromCents(text.Substring(14, 7));
			PayDataSource ds = new PayDataSource(71, contract, sum);
			ds.Parameters.Add(new TalvoTorWebModelsTelepayPaymentParameter("apartment", apart.ToString()));
			await _nav.PushAsync<Pay>((vm, p) =>
			{
				vm.PayDataSource = ds;
			}).ConfigureAwait(false);
			return true;
		}
	}
}

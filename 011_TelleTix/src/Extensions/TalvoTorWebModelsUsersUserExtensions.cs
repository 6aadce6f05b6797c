/*
 * Formats user model fields for display. The "n/a" values are dropped when building the full name
 * and the address, and GetNick returns null for them. Passport codes map to localized names
 * through a single int switch that the model-specific overloads share. CreditLevel and KeeperType
 * are plain int casts with no range check, and keeper types are grouped into display labels.
 */
using Api.Portable.Core;
using IO.Swagger.Model;
using Resx;

namespace TelleTix.Extensions
{
	public static class TalvoTorWebModelsUsersUserExtensions
	{
		public static string GetFullName(this TalvoTorWebModelsUsersUser user)
		{
			var name = "";
			// Only the exact string "n/a" is skipped. For example FirstName "n/a" and LastName "B"
			// give "B", with no leading space.
			if (user.FirstName != "n/a")
			{
				name += user.FirstName;
			}
			if (user.LastName != "n/a")
			{
				name += string.IsNullOrEmpty(name) ? user.LastName : " " + user.LastName;
			}
			return name;
		}

		public static string GetNick(this TalvoTorWebModelsUsersUser user)
		{
			// Null, empty and "n/a" all give null, so callers need to check only for null.
			if (string.IsNullOrEmpty(user.Nick)) return null;
			return user.Nick == "n/a" ? null : user.Nick;
		}

		public static string GetFullAddress(this TalvoTorWebModelsUsersUser user)
		{
			var addr = "";
			if (user.Country != "n/a")
			{
				addr += user.Country;
			}
			if (user.City != "n/a")
			{
				// Separators are added only once something precedes: Country "X", City "n/a",
				// Address "Y" give "X, Y".
				addr += string.IsNullOrEmpty(addr) ? user.City : ", " + user.City;
			}
			if (user.Address != "n/a")
			{
				addr += string.IsNullOrEmpty(addr) ? user.Address : ", " + user.Address;
			}
			return addr;
		}

		public static string GetPassportName(this TalvoTorWebModelsUserPassportUserPassportData user)
		{
			return GetPassportName((int)user.Passport);
		}

		public static string GetPassportName(this TalvoTorWebModelsPassportPassportModel user)
		{
			return GetPassportName((int)user.Passport);
		}

		public static bool CanRequestFormalPassport(this TalvoTorWebModelsUserPassportUserPassportData user)
		{
			// Compares the raw code, so among the named codes only 100 gives true, and 110 or any
			// higher code gives false.
			return (int)user.Passport < 110;
		}

		public static bool CanRequestFormalPassport(this TalvoTorWebModelsPassportPassportModel user)
		{
			return (int)user.Passport < 110;
		}

		public static string GetPassportName(this TalvoTorWebModelsRegistrationRegistrationUser user)
		{
			return GetPassportName((int)user.Passport);
		}

		public static string GetPassportName(this int passport)
		{
			switch (passport)
			{
				case 100: return SR.WmPassport_Alias;
				case 110: return SR.WmPassport_Formal;
				case 120: return SR.WmPassport_Initial;
				case 130: return SR.WmPassport_Personal;
				case 135: return SR.WmPassport_Merchant;
				case 136: return SR.WmPassport_Capitaller;
				case 138: return SR.WmPassport_AutomationTool;
				case 140: return SR.WmPassport_Developer;
				case 150: return SR.WmPassport_Registrar;
				case 190: return SR.WmPassport_Service;
				case 170: return SR.WmPassport_Guarantor;
				case 300: return SR.WmPassport_Operator;

				// An unlisted code is shown as its digits, for example 999 gives "999".
				default: return passport.ToString();
			}
		}

		public static CreditLevel GetCreditLevel(this TalvoTorWebModelsUsersUser user)
		{
			return (CreditLevel)user.CreditLevel;
		}

		public static CreditLevel GetCreditLevel(this TalvoTorWebModelsRegistrationRegistrationUser user)
		{
			return (CreditLevel)user.CreditLevel;
		}

		public static string GetKeeperType(this TalvoTorWebModelsRegistrationRegistrationUser user)
		{
			// A value outside the listed members reaches default and gives null; three keeper
			// types share the "Standard" label.
			var keeper = (KeeperTypes)user.KeeperType;
			switch (keeper)
			{
				case KeeperTypes.WinPro: return "WinPro";
				case KeeperTypes.WebPro: return "WebPro";
				case KeeperTypes.KeeperLight:
				case KeeperTypes.Wncn:
				case KeeperTypes.Firefox: return "Standard";
				default: return null;
			}
		}
	}
}

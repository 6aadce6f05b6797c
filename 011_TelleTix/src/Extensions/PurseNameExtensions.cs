namespace TelleTix.Extensions
{
	public static class PurseNameExtensions
	{
		/// <summary>
		/// The currency of a purse by its name's letter, e.g. "Z100000000011" gives "WMZ".
		/// </summary>
		public static string GetCurrency(this string purse)
		{
			return string.IsNullOrEmpty(purse) ? string.Empty : "WM" + char.ToUpperInvariant(purse[0]);
		}

		/// <summary>
		/// The type letter a purse's name starts with, e.g. "Z100000000011" gives "Z".
		/// </summary>
		public static string GetPrefix(this string purse)
		{
			return string.IsNullOrEmpty(purse) ? string.Empty : char.ToUpperInvariant(purse[0]).ToString();
		}
	}
}

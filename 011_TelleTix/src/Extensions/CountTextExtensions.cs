using System;
using Resx;

namespace TelleTix.Extensions
{
	public static class CountTextExtensions
	{
		/// <summary>
		/// The count in the text of its plural form: one (1, 21, 31 …), few (2-4, 22-24 …) or many
		/// (0, 5-20, 25-30 …); each form holds {0} for the count.
		/// </summary>
		public static string GetCountText(this int count, string one, string few, string many)
		{
			return string.Format(GetForm(count, one, few, many), count);
		}

		/// <summary>
		/// The word "day" in the form the count takes, without the count.
		/// </summary>
		public static string GetDays(this int count)
		{
			var form = GetForm(count, SR.WmDebt_Tender_Index_DurationDay, SR.WmDebt_Tender_Index_Duration2Day,
				SR.WmDebt_Tender_Index_DurationManyDay);
			return string.Format(form, "").Trim();
		}

		private static string GetForm(int count, string one, string few, string many)
		{
			var n = Math.Abs(count) % 100;
			if (n >= 11 && n <= 14) return many;
			switch (n % 10)
			{
				case 1: return one;
				case 2:
				case 3:
				case 4: return few;
				default: return many;
			}
		}
	}
}

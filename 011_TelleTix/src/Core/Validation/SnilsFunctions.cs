/*
 * Checks a 9- or 11-character string and throws on null. Nine characters must parse to a number
 * from 1001001 to 1001998; eleven must be nine digits plus their two-digit checksum.
 */
namespace TelleTix.Core.Validation
{
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;

	[SuppressMessage("ReSharper", "StringIndexOfIsCultureSpecific.1")]
	public static class SnilsFunctions
	{
		public static bool Test(string number)
		{
			var snils = number;

			if(!(snils.Length == 11 || snils.Length == 9))
			{
				return false;
			}

			if(snils.Length == 9)
			{
				return Int64.TryParse(snils, NumberStyles.Integer, CultureInfo.InvariantCulture, out var iNum) && iNum <= 1001998 && iNum >= 1001001;
			}

			int j = 0;
			if(!Int32.TryParse(snils.Substring(9), NumberStyles.Integer, CultureInfo.InvariantCulture, out var cekReal) || cekReal > 99)
			{
				return false;
			}

			for(int i = 0; i < 9; i++)
			{
				var c = snils[i];

				if('0' <= c && c <= '9')
				{
					var digit = c - '0';

					j += digit * (9 - i);
				}
				else
				{
					// символ не цифровой, СНИЛС неверен
					return false;
				}
			}

			var cek = j;

			while(cek >= 100)
			{
				// Digits are weighted 9 down to 1, and sums over 99 wrap: 100 becomes 0 and larger
				// sums drop by 101. E.g. 112233445 sums to 95, so "11223344595" passes.
				cek = cek == 100 ? 0 : cek - 101;
			}

			return cek == cekReal;
		}
	}
}

/*
 * Passes empty input. A 10-character value must match one check digit at index 9, and a
 * 12-character value must match two, at indexes 10 and 11; any other length fails.
 */
namespace TelleTix.Core.Validation
{
	using System;
	using System.Diagnostics.CodeAnalysis;
	using global::App.Core.Validation;

	[SuppressMessage("ReSharper", "StringIndexOfIsCultureSpecific.1")]
	public class TINValidator : ValidationRule<string>
	{
		public TINValidator(string error)
			: base(error) { }

		private static readonly int[] Weights = { 3, 7, 2, 4, 10, 3, 5, 9, 4, 6, 8 };

		protected override bool IsValid(string value)
		{
			if(String.IsNullOrEmpty(value))
			{
				return true;
			}

			switch(value.Length)
			{
				case 10: // ИНН юр лиц
					return CheckControlNumber(value, 9, 2);
				case 12: // ИНН физ лиц

					var res = CheckControlNumber(value, 11, 0) && CheckControlNumber(value, 10, 1);

					return res;
				default:
					return false;
			}
		}

		/// <summary>
		/// Weights the leading characters with Weights from startIndex on, then takes the sum mod
		/// 11 and then mod 10. E.g. 123456789 from index 2 sums to 279, giving 4, so "1234567894"
		/// passes.
		/// </summary>
		private static bool CheckControlNumber(string inn, int keyPosition, int startIndex)
		{
			var count = Weights.Length - startIndex;
			var sum = 0;

			for(int i = 0; i < count; i++)
			{
				sum += (inn[i] - '0') * Weights[i + startIndex];
			}

			sum %= 11;
			sum %= 10;

			return sum == inn[keyPosition] - '0';
		}
	}
}

/*
 * Turns amounts into words; each method takes an optional CultureInfo that defaults to null, and
 * CaseMajor and CaseMinor take a currency where InWords takes a measure.
 */
namespace App.Core.Text {
	using System.Globalization;

	public interface IAmountInWords {
		string InWords(decimal value, string measure, CultureInfo cultureInfo = null);
		string CaseMajor(decimal value, string currency, CultureInfo cultureInfo = null);
		string CaseMinor(decimal value, string currency, CultureInfo cultureInfo = null);
	}
}

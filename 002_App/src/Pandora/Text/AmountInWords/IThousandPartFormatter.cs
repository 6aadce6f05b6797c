/*
 * Formats one thousands group: Part writes into the caller's StringBuilder and returns nothing,
 * and excludeZero defaults to false.
 */
namespace Pandora.Text.AmountInWords {
	using System.Text;

	public interface IThousandPartFormatter {
		void Part(StringBuilder r, int val, bool excludeZero = false);
		string Case(int val);
	}
}

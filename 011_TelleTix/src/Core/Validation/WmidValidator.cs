/*
 * Accepts exactly twelve digits, with no letter or separators.
 */
namespace TelleTix.Core.Validation
{
	using global::App.Core.Validation;

	public class WmidValidator : RegexValidator
	{
		public WmidValidator(string error)
			: base(@"^\d{12}$", error, true) { }
	}
}

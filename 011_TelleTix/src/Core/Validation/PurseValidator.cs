/*
 * Accepts one ASCII letter followed by exactly twelve digits, e.g. A123456789012.
 */
namespace TelleTix.Core.Validation
{
	using global::App.Core.Validation;

	public class PurseValidator : RegexValidator
	{
		public PurseValidator(string error)
			: base(@"^[A-Za-z]\d{12}$", error, true) { }
	}
}

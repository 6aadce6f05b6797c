/*
 * Accepts twelve digits, with or without one leading ASCII letter.
 */
namespace TelleTix.Core.Validation
{
	using global::App.Core.Validation;

	public class WmidOrPurseValidator : RegexValidator
	{
		public WmidOrPurseValidator(string error)
			: base(@"^([A-Za-z])?(\d{12})$", error, true) { }
	}
}

/*
 * Accepts only strings of 8 to 20 digits, e.g. 12345678.
 */
namespace TelleTix.Core.Validation
{
	using global::App.Core.Validation;

	public class PhoneValidator : RegexValidator
	{
		public PhoneValidator(string error)
			: base(@"^\d{8,20}$", error, true) { }
	}
}

/*
 * Treats null or empty input as valid and otherwise defers to SnilsFunctions.Test.
 */
namespace TelleTix.Core.Validation
{
	using global::App.Core.Validation;

	public class SnilsValidator : ValidationRule<string>
	{
		public SnilsValidator(string error)
			: base(error) { }

		protected override bool IsValid(string value)
		{
			return string.IsNullOrEmpty(value) || SnilsFunctions.Test(value);
		}
	}
}

/*
 * Accepts digits, an underscore, then word characters, e.g. "42_abc", capturing id and type.
 */
namespace TelleTix.Core.Validation
{
	using global::App.Core.Validation;

	public class PseudoPurseIdValidator : RegexValidator
	{
		public PseudoPurseIdValidator(string error)
			: base(@"^(?<id>\d+)_(?<type>\w+)$", error, true) { }
	}
}

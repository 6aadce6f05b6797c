namespace TelleTix.Core.Validation
{
	using App.Core.Validation;

	public class WmidOrPurseValidator : RegexValidator
	{
		public WmidOrPurseValidator(string error)
			: base(@"^([A-Za-z])?(\d{12})$", error, true) { }
	}
}

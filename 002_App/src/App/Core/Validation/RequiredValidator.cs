namespace App.Core.Validation
{
    /// <summary>
    /// The field must be filled in: an empty or blank text fails.
    /// </summary>
    public class RequiredValidator : ValidationRule<string>
    {
        public RequiredValidator(string message) : base(message)
        {
        }

        protected override bool IsValid(string value)
        {
            return !string.IsNullOrWhiteSpace(value);
        }
    }
}

namespace App.Core.Validation
{
    /// <summary>
    /// One check of a field's value, with the message shown when it fails.
    /// </summary>
    public abstract class ValidationRule<T>
    {
        private string _message;

        protected ValidationRule(string message)
        {
            _message = message;
        }

        /// <summary>
        /// Replaces the message, e.g. with a template filled in once the limits are known.
        /// </summary>
        public void SetMessage(string message)
        {
            _message = message;
        }

        protected virtual string GetErrorMessage()
        {
            return _message;
        }

        protected abstract bool IsValid(T value);

        public ValidationResult Validate(T value)
        {
            return IsValid(value) ? ValidationResult.Success : new ValidationResult(false, GetErrorMessage());
        }
    }
}

/*
 * Validate takes no inputs and returns a ValidationResult, so whatever it checks lives on the
 * implementer.
 */
namespace App.Core.Validation {
    public interface IValidator {
        ValidationResult Validate();
    }
}

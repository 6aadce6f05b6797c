using System;
using System.Collections.Generic;

namespace App.Core.Validation
{
    /// <summary>
    /// Checks the values a field exposes against its rules, in the order they were added; the
    /// first rule that fails gives the result.
    /// </summary>
    public class FieldValidator<TField, TValue> : IValidator
    {
        private readonly TField _field;
        private readonly List<(Func<TField, TValue> Get, ValidationRule<TValue> Rule)> _rules =
            new List<(Func<TField, TValue>, ValidationRule<TValue>)>();

        public FieldValidator(TField field)
        {
            _field = field;
        }

        public void AddRule(Func<TField, TValue> getValue, ValidationRule<TValue> rule)
        {
            _rules.Add((getValue, rule));
        }

        public void ClearRules()
        {
            _rules.Clear();
        }

        public ValidationResult Validate()
        {
            foreach (var (get, rule) in _rules)
            {
                var result = rule.Validate(get(_field));
                if (!result.IsValid)
                {
                    return result;
                }
            }

            return ValidationResult.Success;
        }
    }
}

/*
 * Base classes for editable form fields. FormInputField holds placeholder, hint and
 * validation-message state, and validates through whatever validator a subclass returns from
 * GetValidator. FormInputField<T> adds a typed Value, an optional rule-based validator, old-value
 * tracking for change detection, and focus requests. A Value change raises Changed unless it is
 * made through SetValueWithoutChangeEvent. A Value change revalidates only after Validate has run
 * once, because Validate turns ValidateOnChange on.
 */
using System;
using System.Windows.Input;
using App.Core.Validation;
using Xamarin.Forms;

namespace TelleTix.Controls.Models.FormFields
{
    public abstract class FormInputField : FormFieldPart
    {
        protected FormInputField()
        {
        }

        string placeholder;
        public string Placeholder
        {
            get { return placeholder; }
            set { SetProperty(ref placeholder, value); }
        }

        string hint;
        public string Hint
        {
            get { return hint; }
            set { SetProperty(ref hint, value); }
        }

        ICommand _hintTapCommand;
        public ICommand HintTapCommand
        {
            get { return _hintTapCommand; }
            set { SetProperty(ref _hintTapCommand, value); }
        }

        string validationMessage;
        public string ValidationMessage
        {
            get { return validationMessage; }
            set { SetProperty(ref validationMessage, value); }
        }

        bool validateOnChange;
        public bool ValidateOnChange
        {
            get { return validateOnChange; }
            set { SetProperty(ref validateOnChange, value); }
        }

        public event EventHandler Changed;

        /// <summary>
        /// Changed passes null as its event args, so handlers cannot read anything from them.
        /// </summary>
        protected void OnValueChanged()
        {
            Changed?.Invoke(this, null);
        }

        /// <summary>
        /// Clears the previous message first, then switches to live validation so later edits
        /// revalidate. With no validator, IsValid keeps whatever it held before.
        /// </summary>
        public override void Validate()
        {
            ValidationMessage = null;
            ValidateOnChange = true;
            var v = GetValidator();
            if (v == null) return;
            var res = v.Validate();
            IsValid = res.IsValid;
            if (!IsValid) ValidationMessage = res.ErrorMessage;
        }

        protected virtual IValidator GetValidator()
        {
            return null;
        }
    }

    public abstract class FormInputField<T> : FormInputField, IOldValueTrackable
    {
        /// <summary>
        /// Only Changed is suppressed; property-change notification and revalidation still happen
        /// as usual.
        /// </summary>
        public void SetValueWithoutChangeEvent(T val)
        {
            _stopPropagationValueChanges = true;
            Value = val;
            _stopPropagationValueChanges = false;
        }

        bool _stopPropagationValueChanges;

        protected FormInputField()
        {
            // The default of int.MaxValue means there is effectively no length limit.
            MaxLength = int.MaxValue;
        }

        FieldValidator<FormInputField<T>, T> _fv;

        protected override IValidator GetValidator()
        {
            return _fv;
        }

        protected override void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            if (e.PropertyName == nameof(Value))
            {
                if (!_stopPropagationValueChanges) OnValueChanged();
                if (ValidateOnChange) Validate();
            }
        }

        protected T val;
        public virtual T Value
        {
            get { return val; }
            set { SetProperty(ref val, value); }
        }

        public T OldValue { get; set; }

        /// <summary>
        /// Uses object.Equals, so two nulls count as unchanged. UpdateOldValue makes the current
        /// Value the new baseline.
        /// </summary>
        public bool HasChanged()
        {
            return !Equals(Value, OldValue);
        }

        public void UpdateOldValue()
        {
            OldValue = Value;
        }

        int maxLength;
        public int MaxLength
        {
            get { return maxLength; }
            set { SetProperty(ref maxLength, value); }
        }

        public void ClearValidators()
        {
            _fv?.ClearRules();
        }

        /// <summary>
        /// Rules add up across calls rather than replacing each other, so call ClearValidators
        /// first to replace them. The validator is created lazily, so a field that never calls this
        /// has no validation.
        /// </summary>
        public void SetValidator(params global::App.Core.Validation.ValidationRule<T>[] validators)
        {
            if (_fv == null)
                _fv = new FieldValidator<FormInputField<T>, T>(this);

            for (int i = 0; i < validators.Length; i++)
            {
                _fv.AddRule(x => x.Value, validators[i]);
            }
        }

        bool isFocused;

        /// <summary>
        /// Relies on IsValid as set by the last Validate call.
        /// </summary>
        public override bool FocusIfInvalid()
        {
            if (!IsValid)
            {
                Focus();
                return true;
            }
            return false;
        }

        public override bool FocusIfEmpty()
        {
            if (Visible)
            {
                // Null and empty text both count as empty. For a bool field, false prints "False"
                // and so never counts as empty.
                if (string.IsNullOrEmpty(Value?.ToString()))
                {
                    Focus();
                    return true;
                }
            }
            return false;
        }

        public override bool Focus()
        {
            // Only raises a change when not already focused. Nothing in this class sets IsFocused
            // back to false.
            if (!IsFocused) IsFocused = true;
            return true;
        }

        public bool IsFocused
        {
            get { return isFocused; }
            set { SetProperty(ref isFocused, value); }
        }
    }
}

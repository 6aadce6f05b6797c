/*
 * Bottom sheet that asks for one string, through either a single-line entry or a multi-line
 * editor, with optional validation, and exposes the answer as Task. The constructor builds the
 * submit command, then the form, which assigns _text, and only then the validator bound to _text.
 * Submitting turns on live validation and stops if the input is invalid; otherwise it closes the
 * popups and completes the task with the text. Any other way of leaving completes the task with
 * null, and TaskCompletionSource keeps only the first result.
 */
using App;
using App.Core.Controls;
using App.Core.Validation;
using Rg.Plugins.Popup.Contracts;
using System;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using TelleTix.Controls;
using TelleTix.Controls.Views;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Ioc;
using TelleTix.Pages;
using TelleTix.Views.Messages;
using Xamarin.Forms;

namespace TelleTix.Core.Popup
{
    public class BottomOneInputPage : BottomSheetPage
    {
        private InputView _text;
        private readonly FieldValidator<InputView, string> _validator;
        private Label _validationLabel;
        private bool _validateOnChange;
        private readonly Command _submitCmd;

        /// <summary>
        /// When KeyboardOffset changes, the sheet is laid out again so its position follows the
        /// on-screen keyboard.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == nameof(KeyboardOffset))
            {
                ForceLayout();
            }
        }

        public void SetValidator(ValidationRule<string> validator)
        {
            // The rule is checked against the input's Text. It must be set before the user submits
            // to have any effect.
            _validator.AddRule(x=>x.Text, validator);
        }

        public Task<string> Task => Tcs.Task;

        /// <summary>
        /// The task completes at most once; later TrySetResult calls have no effect.
        /// </summary>
        protected readonly TaskCompletionSource<string> Tcs = new TaskCompletionSource<string>();
        /// <summary>
        /// Cleared on submit before the popups close. Without this, OnDisappearing would complete
        /// the task with null before the submitted text arrives.
        /// </summary>
        private bool _setResultOnDisappearing = true;
        
        public BottomOneInputPage(string submit, string label, string title, string val, int maxlen, bool isEditor = false) : base(null, title)
        {
            _submitCmd = new Command(async () =>
            {
                // After the first submit attempt, every text change revalidates, so the error
                // message updates as the user types.
                _validateOnChange = true;
                if (!Validate()) return;

                _setResultOnDisappearing = false;
                // The result is set only after closing finishes, so callers resume once the sheet
                // is gone.
                await CloseAllPopup();
                Tcs.TrySetResult(_text.Text);
            });
            // Passing null content to the base and then adding the form lets the form be built
            // with instance state such as _submitCmd.
            AddContent(CreateForm(submit, label, val, maxlen, isEditor));

            // This must come after CreateForm, which is where _text is assigned.
            _validator = new FieldValidator<InputView, string>(this._text);
        }

        public void FocusEntry()
        {
            _text?.Focus();
        }

        private View CreateForm(string submit, string labelText, string val, int maxlen, bool isEditor)
        {
            var label = FieldViewBase.CreateLabel();
            label.Text = labelText;
            var input = isEditor ? CreateEditor(maxlen, val) : CreateTextInput(maxlen, val);

            var stack = new VerticalStack(label,
                input,
                CreateValidation(),
                CreateBtn(submit,_submitCmd));
            stack.Padding = new Thickness(20,0);
            return stack;
        }

        private View CreateTextInput(int maxlen, string val)
        {
            var entry = new MyEntry {HorizontalOptions = LayoutOptions.FillAndExpand, Text = val};
            entry.TextChanged += Input_TextChanged;
            // A maxlen of zero or less sets no limit on the entry.
            if (maxlen > 0)
            {
                entry.MaxLength = maxlen;
            }
            entry.ClearButtonVisibility = ClearButtonVisibility.WhileEditing;
            entry.BackgroundColor = Color.Transparent;
            entry.HeightRequest = GuiHelper.Styling.FormInputHeight;

            entry.TextColor = GuiHelper.Colors.InputTextColor;
            _text = entry;
            return new FormInputCornerWrapper(entry);
        }

        private View CreateEditor(int maxlen, string val)
        {
            var editor = new ExpandableEditor {HorizontalOptions = LayoutOptions.FillAndExpand, Text = val};
            
            editor.FontFamily = GuiHelper.Styling.FormInputFontFamily;
            editor.FontSize = GuiHelper.Styling.FormInputTextSize;

            // Ctrl+Enter goes through the same command as the button, including validation and
            // closing.
            editor.CtrlEnterCommand = _submitCmd;
            editor.TextChanged += Input_TextChanged;
            if (maxlen > 0)
            {
                editor.MaxLength = maxlen;
            }
            editor.BackgroundColor = Color.Transparent;

            editor.TextColor = GuiHelper.Colors.InputTextColor;
            _text = editor;
            var result =  new FormInputCornerWrapper(editor);
            result.Padding = new Thickness(5.ToXamSize(),5.ToXamSize());
            return result;
        }


        private void Input_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (_validateOnChange) Validate();
        }

        /// <summary>
        /// Without a validator, input always passes. An invalid result shows its error message and
        /// returns false; a valid one clears any earlier message.
        /// </summary>
        private bool Validate()
        {
            if (_validator != null)
            {
                var result = _validator.Validate();
                if (!result.IsValid)
                {
                    SetValidationMessage(result.ErrorMessage);
                    return false;
                }
                else
                {
                    SetValidationMessage(null);
                }
            }

            return true;
        }

        private void SetValidationMessage(string msg)
        {
            // A null or empty message leaves the label with no text, which hides the error.
            if (string.IsNullOrEmpty(msg))
            {
                _validationLabel.Text = null;
                return;
            }

            _validationLabel.Text = msg;
        }
        
        private View CreateValidation()
        {
            var label = new Label()
            {
                FontSize = GuiHelper.Styling.ValidationMessageTextSize,
                FontFamily = GuiHelper.Styling.FormInputValidationTextFontFamily,
                HorizontalOptions = LayoutOptions.StartAndExpand
            };
            _validationLabel = label;
            label.TextColor = GuiHelper.Colors.NegativeAmountColor;

            return new HorizontalStack(label);
        }

        private FormButton CreateBtn(string text, ICommand cmd)
        {
            return new FormButton()
            {
                TextTransform = TextTransform.None,
                Text = text,
                Command = cmd,
                FontSize = 15,
                Margin = new Thickness(0, 20, 0, 0)
            };
        }
        
        /// <summary>
        /// Completes with null when the sheet closes without a successful submit; after a submit
        /// the flag is false and the text result stands.
        /// </summary>
        protected override void OnDisappearing()
        {
            if (_setResultOnDisappearing) Tcs.TrySetResult(null);
            base.OnDisappearing();
        }

        /// <summary>
        /// The back button completes with null before the base handles the press; if a result is
        /// already set, this has no effect.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            Tcs.TrySetResult(null);
            return base.OnBackButtonPressed();
        }

    }
}

/*
 * String input field with a bindable side button. The button's command, caption and visibility
 * each raise change notifications through SetProperty, so a bound view updates when they change
 * after construction.
 */
using System.Windows.Input;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;

namespace TelleTix.Controls.Models.FormFields
{
    [InputViewTypeAttribite(typeof(ButtonAmountFieldView))]
    public class ButtonAmountField : StringFormInputField
    {
        public ButtonAmountField():base()
        {
            // The button starts shown, so callers hide it by setting ButtonVisible to false after
            // construction.
            ButtonVisible = true;
        }

        ICommand _buttonCommand;
        public ICommand ButtonCommand
        {
            get { return _buttonCommand; }
            set { SetProperty(ref _buttonCommand, value); }
        }

        string _buttonText;
        public string ButtonText
        {
            get { return _buttonText; }
            set { SetProperty(ref _buttonText, value); }
        }

        bool _buttonVisible;
        public bool ButtonVisible
        {
            get { return _buttonVisible; }
            set { SetProperty(ref _buttonVisible, value); }
        }
    }
}

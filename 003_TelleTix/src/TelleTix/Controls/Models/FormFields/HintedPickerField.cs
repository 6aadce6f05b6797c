/*
 * A PickerField with a side button whose ButtonCommand invokes the current ButtonAction and whose
 * can-execute check returns Enabled; the button starts visible.
 */
using System.Windows.Input;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;
using Xamarin.Forms;

namespace TelleTix.Controls.Models.FormFields
{
    [InputViewTypeAttribite(typeof(HintedPickerFieldView))]
    public class HintedPickerField : PickerField
    {
        private string buttonText;
        private bool buttonVisible;

        public System.Action ButtonAction { get; set; }

        public ICommand ButtonCommand { get; set; }

        public HintedPickerField()
        {
            // ButtonAction is looked up on each tap, so it may be assigned later; when it is null
            // the tap has no effect.
            ButtonCommand = new Command(() => { ButtonAction?.Invoke(); }, () => Enabled);
            ButtonVisible = true;
        }

        public string ButtonText
        {
            get { return buttonText; }
            set { SetProperty(ref buttonText, value); }
        }

        public bool ButtonVisible
        {
            get { return buttonVisible; }
            set { SetProperty(ref buttonVisible, value); }
        }
    }
}

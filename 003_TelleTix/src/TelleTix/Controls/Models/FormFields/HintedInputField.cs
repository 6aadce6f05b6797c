/*
 * An InputField with a side button whose ButtonCommand runs whatever ButtonAction holds at tap
 * time, with a can-execute check that returns Enabled; the button starts visible.
 */
using System.Windows.Input;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;
using Xamarin.Forms;

namespace TelleTix.Controls.Models.FormFields
{
    [InputViewTypeAttribite(typeof(HintedInputFieldView))]
    public class HintedInputField : InputField
    {
        private string buttonText;
        private bool buttonVisible;

        public System.Action ButtonAction { get; set; }

        public ICommand ButtonCommand { get; set; }

        public HintedInputField()
        {
            // ButtonAction is read when the command executes, so it can be assigned after
            // construction; while it is null a tap does nothing.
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

/*
 * A PIN entry model fed by KeyboardKeyPressed with key names: Escape clears the entry, Backspace
 * drops the last character, and a digit is appended while the entry is shorter than Length. Once
 * Value reaches exactly Length characters, the OnPropertyChanged override waits 50 ms and raises
 * OnComplete. Nothing happens while Enabled is false.
 */
using System.Linq;
using System.Threading.Tasks;
using App.Core.Model;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;

namespace TelleTix.Controls.Models.FormFields
{
    [InputViewTypeAttribite(typeof(PinControlFieldView))]
    public class PinControlField : FormFieldPart
    {
        protected string val;
        private int length;
        private bool canSetLength;

        public void KeyboardKeyPressed(string key)
        {
            if (!Enabled)
            {
                return;
            }

            switch (key)
            {
                case "Escape":
                    this.Value = null;
                    break;

                case "Backspace":
                    if (!string.IsNullOrEmpty(Value))
                    {
                        Value = Value.Remove(Value.Length - 1, 1);
                    }

                    break;

                default:

                    // Keys outside KeyPressedEventArgs.Digits are ignored, and the first digit is
                    // accepted even when Length is zero. Example: with Length 4 and Value "123",
                    // pressing 5 gives "1235" and starts completion; a further digit is dropped.
                    if (KeyPressedEventArgs.Digits.Contains(key))
                    {
                        if (string.IsNullOrEmpty(Value))
                        {
                            Value = key;
                        }
                        else if (Value.Length < Length)
                        {
                            Value += key;
                        }
                    }

                    break;
            }
        }

        public string Value
        {
            get
            {
                return val;
            }
            set
            {
                SetProperty(ref val, value);
            }
        }

        public int Length
        {
            get { return length; }
            set { SetProperty(ref length, value); }
        }

        public bool CanSetLength
        {
            get { return canSetLength; }
            set { SetProperty(ref canSetLength, value); }
        }

        /// <summary>
        /// Being async void, the 50 ms pause does not hold up the Value setter, so OnComplete fires
        /// after the setter has returned; the length is checked before the pause, not after.
        /// </summary>
        protected override async void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            if (e.PropertyName == nameof(Value))
            {

                if (string.IsNullOrEmpty(Value))
                {
                    return;
                }

                if (this.Value.Length == Length)
                {
                    await Task.Delay(50);
                    OnComplete?.Invoke(this, null);
                }
            }
        }

        public event System.EventHandler OnComplete;
    }
}

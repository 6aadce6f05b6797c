/*
 * A string field model tagged with TextAreaFieldView that adds a KeyboardType, set to
 * Keyboard.Default by the constructor, and a Height.
 */
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;
using Xamarin.Forms;

namespace TelleTix.Controls.Models.FormFields
{
    [InputViewTypeAttribite(typeof(TextAreaFieldView))]
    public class TextAreaField : StringFormInputField
    {
        private Keyboard keyboardType;
        /// <summary>
        /// Zero until assigned; no default height is set here.
        /// </summary>
        private int height;

        public TextAreaField()
        {
            KeyboardType = Keyboard.Default;
        }

        public Keyboard KeyboardType
        {
            get { return keyboardType; }
            set { SetProperty(ref keyboardType, value); }
        }

        public int Height
        {
            get { return height; }
            set { SetProperty(ref height, value); }
        }
    }
}

/*
 * A masked, numeric-keyboard input field capped at three characters by its constructor, with
 * CvvFieldView as its view type.
 */
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;
using Xamarin.Forms;

namespace TelleTix.Controls.Models.FormFields
{
    [InputViewTypeAttribite(typeof(CvvFieldView))]
    public class CvvField : InputField
    {
        public CvvField()
        {
            MaxLength = 3;
            IsPassword = true;
            KeyboardType = Keyboard.Numeric;
        }
    }
}

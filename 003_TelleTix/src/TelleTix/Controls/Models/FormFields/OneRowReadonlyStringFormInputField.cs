/*
 * A string form field tagged with OneRowReadonlyTextFieldView that adds a TextColor, which the
 * constructor sets to Colors.FormLabelFontColor from GuiHelper.
 */
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;
using static TelleTix.GuiHelper;
using Xamarin.Forms;

namespace TelleTix.Controls.Models.FormFields
{
    [InputViewTypeAttribite(typeof(OneRowReadonlyTextFieldView))]
    public class OneRowReadonlyStringFormInputField : StringFormInputField
    {
        private Color textColor;
        public OneRowReadonlyStringFormInputField()
        {
            TextColor = Colors.FormLabelFontColor;
        }

        public Color TextColor
        {
            get { return textColor; }
            set { SetProperty(ref textColor, value); }
        }
    }
}

/*
 * Heading row for a form section, with bindable text colour and size whose defaults come from
 * GuiHelper's section-header styling. Setting either after construction notifies the bound view.
 */
using TelleTix;
using Xamarin.Forms;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;

namespace TelleTix.Controls.Models.FormFields
{
    [InputViewTypeAttribite(typeof(SectionHeaderFieldView))]
    public class SectionHeaderField : FormFieldPart
    {
        public SectionHeaderField()
        {
            TextColor = GuiHelper.Colors.SectionHeaderColor;
            TextSize = GuiHelper.Styling.FormSectionHeaderFontSize;
        }

        Color textColor;
        public Color TextColor
        {
            get { return textColor; }
            set { SetProperty(ref textColor, value); }
        }

        double textSize;
        public double TextSize
        {
            get { return textSize; }
            set { SetProperty(ref textSize, value); }
        }
    }
}

/*
 * A LabelField tagged with HtmlTextOnlyFieldView that adds a FontSize and a
 * HorizontalTextAlignment, each stored through SetProperty.
 */
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;
using static TelleTix.GuiHelper;
using Xamarin.Forms;

namespace TelleTix.Controls.Models.FormFields
{
    [InputViewTypeAttribite(typeof(HtmlTextOnlyFieldView))]
    public class HtmlTextOnlyField : LabelField
    {
        private double fontSize;
        private TextAlignment horizontalTextAlignment;

        public HtmlTextOnlyField()
        {
            // Defaults go into the backing fields directly rather than through the setters, so
            // construction makes no SetProperty call; size starts at Styling.HintTextSize,
            // alignment at Start.
            fontSize = Styling.HintTextSize;
            horizontalTextAlignment = TextAlignment.Start;
        }

        public double FontSize
        {
            get { return fontSize; }
            set { base.SetProperty(ref fontSize, value); }
        }

        public TextAlignment HorizontalTextAlignment
        {
            get { return horizontalTextAlignment; }
            set { base.SetProperty(ref horizontalTextAlignment, value); }
        }
    }
}

/*
 * Base model for label-style fields, holding padding, text colour, size and font family as
 * bindable properties. It seeds them from shared GuiHelper styling, and subclasses such as
 * TextDisplayField and TappableLabelField build on it.
 */
using TelleTix;
using Xamarin.Forms;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;

namespace TelleTix.Controls.Models.FormFields
{
    [InputViewTypeAttribite(typeof(LabelOnlyFieldView))]
    public class LabelField : FormFieldPart
    {
        /// <summary>
        /// Subclass constructors run after this one, so they can override these defaults, as
        /// TextDisplayField does for the colour.
        /// </summary>
        public LabelField()
        {
            TextSize = GuiHelper.Styling.FormTextSize;
            TextColor = GuiHelper.Colors.TextColor;
            FontFamily = GuiHelper.Styling.FontFamily;
            // Thickness takes left, top, right and bottom, giving 10 units of space on each side
            // and none above or below.
            Padding = new Thickness(10, 0, 10, 0);
        }

        Thickness padding;
        public Thickness Padding
        {
            get { return padding; }
            set { SetProperty(ref padding, value); }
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

        string fontFamily;
        public string FontFamily
        {
            get { return fontFamily; }
            set { SetProperty(ref fontFamily, value); }
        }
    }
}

/*
 * Builds a padded list row holding one FormButton whose colours, text, font, command and
 * visibility all follow the row's binding context. The cell class only wraps that view so it can
 * be placed in a list or table.
 */
using App.Core.Controls;
using Xamarin.Forms;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Models;

namespace TelleTix.Cells.Details
{
    /// <summary>
    /// Row view for a form button whose colours, label, font and command all come from the binding
    /// context, which is expected to be a TelleTixButtonFieldModel.
    /// </summary>
    public class TelleTixButtonFieldView : VerticalStack
    {
        public TelleTixButtonFieldView() : base()
        {
            Padding = new Thickness(20, 10);
            Add(Create());
        }

        private static View Create()
        {
            var button = new FormButton
            {
                Padding = 10
            };
            // Each path is the bare member name that nameof yields, so any binding context with
            // properties of these names can drive the button. Renaming a member of
            // Controls.TelleTixButtonField changes the path here, and the context must then expose
            // the new name too.
            button.SetBinding(Button.BackgroundColorProperty, nameof(Controls.TelleTixButtonField.BackgroundColor));
            button.SetBinding(Button.BorderColorProperty, nameof(Controls.TelleTixButtonField.BorderColor));
            button.SetBinding(Button.TextColorProperty, nameof(Controls.TelleTixButtonField.TextColor));
            button.SetBinding(Button.TextProperty, nameof(Controls.TelleTixButtonField.Label));
            button.SetBinding(Button.CommandProperty, nameof(Controls.TelleTixButtonField.Command));
            button.SetBinding(Button.FontFamilyProperty, nameof(Controls.TelleTixButtonField.FontFamily));
            button.SetBinding(VisualElement.IsVisibleProperty, nameof(Controls.TelleTixButtonField.IsVisible));
            return button;
        }
    }

    public class TelleTixButtonFieldCell : ViewCell
    {
        public TelleTixButtonFieldCell()
        {
            View = new TelleTixButtonFieldView();
        }
    }
}

/*
 * Lays out a one-row grid with the field's label and hint stacked on the left and a button on the
 * right. The button's text and command come from the binding context.
 */
using TelleTix.Controls.Models;
using App.Controls;
using Xamarin.Forms;
using App.Core.Controls;
using static TelleTix.GuiHelper;

namespace TelleTix.Controls.Views.FormFields
{
    public class ChangeButtonPartView : TelleTix.Controls.Views.FieldViewBase
    {
        public ChangeButtonPartView()
        {
            var label = CreateLabel();
            label.SetBinding(Label.TextProperty, nameof(ChangeButtonPart.Label));
            // The label and hint are centred as one block, so they line up vertically with the
            // centred button.
            var labelAndHints = new VerticalStack(label, CreateHint(false, true))
            {
                VerticalOptions = LayoutOptions.Center
            };

            var button = new FormButton();
            button.SetBinding(Button.TextProperty, nameof(ChangeButtonPart.BtnText));
            button.SetBinding(Button.CommandProperty, nameof(ChangeButtonPart.Command));
            button.VerticalOptions = LayoutOptions.Center;

            // The first column is star-sized and the second auto-sized, so the button keeps its
            // natural width and the label and hint take whatever width remains.
            var g = new CompressedGrid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) }
                }
            };

            g.Add(labelAndHints, 0, 0);
            g.Add(button, 1, 0);

            Children.Add(g);
        }
    }
}

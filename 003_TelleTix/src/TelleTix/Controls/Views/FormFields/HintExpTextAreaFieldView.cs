/*
 * Builds a form-field view: a bound label, then a row with an expandable text area beside a hint
 * image button, then a hint and a validation message. Every binding path resolves against the
 * field model set as the binding context.
 */
using App.Core.Controls;

using Xamarin.Forms;
using App.Core.Extensions;
using Resx;

namespace TelleTix.Controls.Views.FormFields
{
    public class HintExpTextAreaFieldView : FieldViewBase
    {
        public HintExpTextAreaFieldView()
        {
            var label = CreateLabel();
            label.SetBinding(Label.TextProperty, "Label");
            Children.Add(label);

            // One star row, then a star column followed by an auto column, so the text area takes
            // all the width the button leaves.
            var grid = new Grid { RowSpacing = 0 };
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var expText = CreateExpandableTextArea();
            grid.Add(expText, 0, 0);

            var btn = new global::App.Controls.HintImageButton();
            btn.SetBinding(IsEnabledProperty, "Enabled");
            btn.SetBinding(IsVisibleProperty, "HintVisible");
            btn.SetBinding(TelleTix.Pages.RoundBtn.SourceProperty, "ButtonImage");
            btn.SetBinding(TelleTix.Pages.TappableRoundBtn.CommandProperty, "ButtonCommand");
            grid.Add(btn, 1, 0);

            Children.Add(grid);
            Children.Add(CreateHint(false, true));
            Children.Add(CreateValidation());
        }
    }
}

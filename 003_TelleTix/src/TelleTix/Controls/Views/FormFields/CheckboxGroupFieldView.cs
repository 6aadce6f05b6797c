/*
 * Renders a group of check boxes from a collection. The group view binds a bindable stack to
 * Values and builds one CheckboxGroupFieldViewCell for each item from a shared template. Each cell
 * receives its item as its binding context and shows the item's Text and IsChecked. A tap anywhere
 * on the row goes to the item's OnSelectCommand. The box itself takes no input, so the checked
 * state changes only through that command and the bound IsChecked.
 */
using TelleTix.Controls.Models.FormFields;
using App.Core.Controls;
using Xamarin.Forms;
using static TelleTix.GuiHelper;
using static Xamarin.Forms.Grid;

namespace TelleTix.Controls.Views.FormFields
{
    /// <summary>
    /// Row template for one CheckboxGroupItem: a checkbox and its text, with a single tap
    /// target over the whole row.
    /// </summary>
    public class CheckboxGroupFieldViewCell : VerticalStack
    {
        public CheckboxGroupFieldViewCell() : base()
        {
            var bLabel = TelleTix.Controls.Views.FieldViewBase.CreateLabel();
            bLabel.VerticalTextAlignment = TextAlignment.Center;
            bLabel.VerticalOptions = LayoutOptions.Center;
            bLabel.FontSize = Styling.FormTextSize;
            bLabel.SetBinding(Label.TextProperty, nameof(CheckboxGroupItem.Text));

            var cb = new CheckBox()
            {
                Color = Colors.Accent,
                InputTransparent = true
            };
            cb.SetBinding(Xamarin.Forms.CheckBox.IsCheckedProperty, nameof(CheckboxGroupItem.IsChecked));
            cb.SetBinding(IsEnabledProperty, "Enabled");
            cb.VerticalOptions = LayoutOptions.Center;
            cb.BackgroundColor = Colors.LayoutBackgroundColor;
            
            var tapRec = new TapGestureRecognizer();
            // The command is bound rather than assigned, so each row runs the command of the item
            // it is bound to.
            tapRec.SetBinding(TapGestureRecognizer.CommandProperty, nameof(CheckboxGroupItem.OnSelectCommand));

            var checkboxWithItem = new Grid();
            checkboxWithItem.GestureRecognizers.Add(tapRec);
            // The padding widens the tappable area around the box and the text.
            checkboxWithItem.Padding = 5;
            checkboxWithItem.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            checkboxWithItem.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            checkboxWithItem.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            checkboxWithItem.Add(cb, 0, 0);
            checkboxWithItem.Add(bLabel, 1, 0);

            this.Add(checkboxWithItem);
        }
    }
    
    public class CheckboxGroupFieldView : TelleTix.Controls.Views.FieldViewBase
    {
        /// <summary>
        /// A single static template serves every group view. DataTemplate(Type) creates a new cell
        /// for each item, so the cells themselves are not shared.
        /// </summary>
        public static readonly DataTemplate CellTemplate = new DataTemplate(typeof(CheckboxGroupFieldViewCell));

        public CheckboxGroupFieldView()
        {
            // Label
            var label = CreateLabel();
            label.SetBinding(Label.TextProperty, nameof(CheckboxGroupField.Label));
            Children.Add(label);

            // Switch
            {
                var checkboxesStackView = new BindableStack(0);
                checkboxesStackView.Margin = new Thickness(10, 0, 0, 0);
                // BindableLayout adds and removes rows after the first load only if the Values
                // collection raises collection-change notifications.
                checkboxesStackView.SetBinding(BindableLayout.ItemsSourceProperty, nameof(CheckboxGroupField.Values));
                BindableLayout.SetItemTemplate(checkboxesStackView, CellTemplate);

                Children.Add(checkboxesStackView);
            }

            // Validation
            Children.Add(CreateValidation());
        }
    }
}

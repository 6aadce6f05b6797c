/*
 * Builds a radio group field from three parts. First comes a label hidden when empty, then a
 * bindable stack with one RadioButtonGroupFieldViewCell per entry in the model's Values, then a
 * validation message. Unlike the other field views, it adds no hint. Each cell binds its radio
 * button's checked state, enablement and text to its own item. Taps on a row run that item's
 * OnSelectCommand, so which button ends up checked is decided by the items rather than by this
 * view.
 */
using System.Diagnostics.CodeAnalysis;
using TelleTix.Converters;
using static TelleTix.GuiHelper;
using TelleTix.Pages;
using Xamarin.Forms;

namespace TelleTix.Controls.Views.FormFields
{
    [SuppressMessage("ReSharper", "UnusedMember.Global")]
    public class RadioButtonGroupFieldView : FieldViewBase
    {
        /// <summary>
        /// One radio option, bound to a CheckboxGroupItem. The button ignores input, so the tap on
        /// the whole row runs the item's select command.
        /// </summary>
        public class RadioButtonGroupFieldViewCell : Grid
        {
            public RadioButtonGroupFieldViewCell()
            {
                var tapper = new TapGestureRecognizer();
                // The command path is resolved against the cell's binding context, which is the
                // item the stack creates the cell for.
                tapper.SetBinding(TapGestureRecognizer.CommandProperty, $"{nameof(TelleTix.Controls.Models.FormFields.CheckboxGroupItem.OnSelectCommand)}");

                var picker = new MyRadioButton
                {
                    FontFamily = Styling.FormInputLabelTextFontFamily,
                    FontSize = Styling.FormTextSize,
                    FontAttributes = FontAttributes.None,
                    TextColor = Colors.FormLabelFontColor,
                    BorderColor = Color.Transparent,
                    VerticalOptions = LayoutOptions.Center,
                    BackgroundColor = Color.Transparent,
                    InputTransparent = true
                };

                // IsChecked reads the item's property of the same name. Because the button is
                // input transparent, this binding is the only way its checked state changes.
                picker.SetBinding(RadioButton.IsCheckedProperty, $"{nameof(RadioButton.IsChecked)}");
                // A disabled item greys out its button. The row's tap recognizer stays attached,
                // so the item's command still receives the tap.
                picker.SetBinding(IsEnabledProperty, nameof(TelleTix.Controls.Models.FormFields.CheckboxGroupItem.Enabled));
                picker.SetBinding(RadioButton.ContentProperty, "Text");
                GestureRecognizers.Add(tapper);
                Padding = new Thickness(5, 3, 5, 0);
                RowDefinitions.Add(new RowDefinition
                {
                    Height = new GridLength(1, GridUnitType.Star)
                });

                ColumnDefinitions.Add(new ColumnDefinition
                {
                    Width = new GridLength(1, GridUnitType.Star)
                });
                this.Add(picker, 0, 0);
            }
        }

        /// <summary>
        /// One static template serves every group. The DataTemplate builds a fresh cell for each
        /// item, so no cell is shared.
        /// </summary>
        public static readonly DataTemplate CellTemplate = new DataTemplate(typeof(RadioButtonGroupFieldViewCell));

        public RadioButtonGroupFieldView()
        {
            var label = CreateLabel();
            label.SetBinding(Label.TextProperty, nameof(TelleTix.Controls.Models.FormFields.RadioButtonGroupField.Label));
            label.SetBinding(IsVisibleProperty, nameof(TelleTix.Controls.Models.FormFields.RadioButtonGroupField.Label),
                converter: InstancedValueConverter<NotEmptyConverter>.Instance);

            Children.Add(label);

            var bitems = new global::App.Core.Controls.BindableStack(0);

            // The stack creates one cell per entry in Values, in collection order.
            bitems.SetBinding(BindableLayout.ItemsSourceProperty, nameof(TelleTix.Controls.Models.FormFields.RadioButtonGroupField.Values));
            BindableLayout.SetItemTemplate(bitems, CellTemplate);

            Children.Add(bitems);

            var validation = CreateValidation();
            Children.Add(validation);
        }
    }
}

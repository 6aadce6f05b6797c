/*
 * Base layout for form fields, with static factories that build Xamarin.Forms hints, pickers,
 * entries, date pickers, editors and validation visuals. Each control is tied by string paths to
 * properties of whatever object is the BindingContext, such as Value, Enabled, Hint, IsFocused and
 * IsValid. IsValid is the shared state that drives text colours, the frame background and border,
 * and whether the error icon and message show. Text inputs, the picker and editors also get a
 * DataTrigger on IsFocused whose exit action runs when that value stops being false. Most inputs
 * go through WrapCornerFrame before they are returned.
 */
using System.ComponentModel;
using App.Core.Controls;
using TelleTix;
using TelleTix.Controls.Views.FormFields;
using static TelleTix.GuiHelper;
using TelleTix.Pages;
using TelleTix.Views.Messages;
using Xamarin.Forms;

namespace TelleTix.Controls.Views {
    /// <summary>
    /// Vertical container whose visibility follows the bound Visible property; subclasses use the
    /// static factories to build their content.
    /// </summary>
    public class FieldViewBase : StackLayout {
        /// <summary>
        /// Gap in device-independent units used by the two one-sided margins below, so 6 yields
        /// Thickness(0,0,6,0) on the right or Thickness(6,0,0,0) on the left.
        /// </summary>
        protected const int FieldSpacing = 6;
        protected static readonly Thickness RightSpacing = new Thickness(0, 0, FieldSpacing, 0);
        protected static readonly Thickness LeftSpacing = new Thickness(FieldSpacing, 0, 0, 0);

        /// <summary>
        /// The IsVisible binding lets the bound object hide the whole field; zero spacing stacks
        /// children flush, so any gaps come from margins or padding.
        /// </summary>
        public FieldViewBase() {
            this.SetBinding(IsVisibleProperty, "Visible");
            Spacing = 0;
        }

        /// <summary>
        /// Builds a hint label inside a VerticalStack; with tappable set, taps run the bound
        /// HintTapCommand, and color decides whether the text also switches to the accent colour.
        /// </summary>
        protected static View CreateHint(bool tappable = false, bool color = true) {
            var hint = new Label {
                FontSize = Styling.HintTextSize,
                FontFamily = Styling.FormInputHintTextFontFamily,
                TextColor = Colors.FormInputHintTextColor
                
            };

            if (tappable) {
                // With tappable true and color false, the label keeps the default hint colour but
                // still responds to taps.
                if (color) {
                    hint.TextColor = Colors.Accent;
                }
                var tapRec = new TapGestureRecognizer();
                tapRec.SetBinding(TapGestureRecognizer.CommandProperty, "HintTapCommand");
                hint.GestureRecognizers.Add(tapRec);
            }

            // The text binding is set after the styling, so the label picks up the Hint value
            // whatever branch ran above.
            hint.SetBinding(Label.TextProperty, "Hint");

            var stack = new VerticalStack(hint);
            // Visibility is set on the wrapper, not the label, so an empty Hint (through
            // NotEmptyConverter) hides the whole stack and leaves no blank row.
            stack.SetBinding(IsVisibleProperty, new Binding("Hint", converter: TelleTix.Converters.InstancedValueConverter<TelleTix.Converters.NotEmptyConverter>.Instance));
            return stack;
        }
        
        /// <summary>
        /// Same as CreateHint, but it binds FormattedText, so Hint must supply formatted spans;
        /// here tappable always applies the accent colour.
        /// </summary>
        protected static View CreateFormattableHint(bool tappable = false) {
            var hint = new Label {
                FontSize = Styling.HintTextSize,
                FontFamily = Styling.FormInputHintTextFontFamily,
                TextColor = Colors.FormInputHintTextColor
                
            };

            if (tappable) {
                hint.TextColor = Colors.Accent;
                var tapRec = new TapGestureRecognizer();
                tapRec.SetBinding(TapGestureRecognizer.CommandProperty, "HintTapCommand");
                hint.GestureRecognizers.Add(tapRec);
            }

            hint.SetBinding(Label.FormattedTextProperty, "Hint");

            var stack = new VerticalStack(hint);
            // The NotEmptyConverter check on Hint controls this wrapper in the same way as in
            // CreateHint.
            stack.SetBinding(IsVisibleProperty, new Binding("Hint", converter: TelleTix.Converters.InstancedValueConverter<TelleTix.Converters.NotEmptyConverter>.Instance));
            return stack;
        }


        /// <summary>
        /// The picker is returned bare, not wrapped by WrapCornerFrame, so it gets no validation
        /// background or border.
        /// </summary>
        protected static Picker CreatePicker() {
            var picker = new Picker {
                FontFamily = Styling.FormInputFontFamily,
                HorizontalOptions = LayoutOptions.Fill,
                BackgroundColor = Color.Transparent,
                HeightRequest = Styling.FormInputHeight,
                TextColor = Colors.InputTextColor,
                FontSize = Styling.FormInputTextSize,
                TitleColor = Colors.PlaceholderColor
            };
            // SelectedIndex moves both ways with the bound object; Title fills the empty-state
            // text in the placeholder colour.
            picker.SetBinding(Picker.SelectedIndexProperty, "SelectedIndex");
            picker.SetBinding(Picker.TitleProperty, "Title");
            picker.SetBinding(Picker.IsEnabledProperty, "Enabled");

            // With Value false, the exit action runs when IsFocused changes away from false, for
            // example false to true, so focus asked for by the bound object reaches the native
            // control.
            var dataTrigger = new DataTrigger(typeof(Picker)) {
                Binding = new Binding("IsFocused"),
                Value = false
            };

            dataTrigger.ExitActions.Add(new ViewFocusTriggerAction());
            picker.Triggers.Add(dataTrigger);
            return picker;
        }

        /// <summary>
        /// Stop icon sized to ValidationImageSize on both axes; margin true adds LeftSpacing (6 on
        /// the left) to separate it from the input beside it, false gives no margin.
        /// </summary>
        protected static MyCachedImage CreateValidationImage(bool margin = true) {
            var image = new MyCachedImage {
                HorizontalOptions = LayoutOptions.End,
                Aspect = Aspect.AspectFit,
                Margin = margin ? LeftSpacing : default(Thickness),
                HeightRequest = Styling.ValidationImageSize,
                WidthRequest = Styling.ValidationImageSize,
                Source = ImageSource.FromFile("assets/all/icons/icons_stop.png")
            };
            // NotConverter inverts IsValid, so the icon shows only while the field is invalid.
            image.SetBinding(IsVisibleProperty, new Binding("IsValid", converter: TelleTix.Converters.InstancedValueConverter<TelleTix.Converters.NotConverter>.Instance));
            return image;
        }

        /// <summary>
        /// Error text row with 10 units of left padding; it shows under the same inverted IsValid
        /// rule as the icon.
        /// </summary>
        protected static View CreateValidation() {
            var message = new Label {
                FontSize = Styling.ValidationMessageTextSize,
                FontFamily = Styling.FormInputValidationTextFontFamily,
                HorizontalOptions = LayoutOptions.StartAndExpand
            };

            message.SetBinding(Label.TextProperty, "ValidationMessage");

            // The error colour is fixed, not bound, so unlike the inputs it does not change with
            // IsValid.
            message.TextColor = Colors.NegativeAmountColor;

            var stack = new HorizontalStack(message) {
                Padding = new Thickness(10, 0, 0, 0)
            };

            stack.SetBinding(IsVisibleProperty, new Binding("IsValid", converter: TelleTix.Converters.InstancedValueConverter<TelleTix.Converters.NotConverter>.Instance));
            return stack;
        }
        
        /// <summary>
        /// Public and binding-free: callers set Text themselves; only font, colour and start
        /// alignment are set here.
        /// </summary>
        public static Label CreateLabel () {
            return new Label {
                FontFamily = Styling.FormInputLabelTextFontFamily,
                HorizontalOptions = LayoutOptions.Start,
                FontSize = Styling.FormLabelFontSize,
                FontAttributes = FontAttributes.None,
                TextColor = Colors.FormLabelFontColor
            };
        }

        /// <summary>
        /// Unlike CreateEntry, the keyboard is fixed to Numeric, not bound to KeyboardType, and
        /// there is no alignment binding.
        /// </summary>
        protected static View CreateNumericInput() {
            var input = new NumericEntry {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Keyboard = Keyboard.Numeric,
                ClearButtonVisibility = ClearButtonVisibility.WhileEditing
            };

            input.SetBinding(Entry.TextProperty, "Value");
            input.SetBinding(IsEnabledProperty, "Enabled");
            input.SetBinding(Entry.IsPasswordProperty, "IsPassword");
            input.SetBinding(Entry.PlaceholderProperty, "Placeholder");
            // The two-way IsFocused binding plus the trigger below let the bound object both see
            // and ask for focus.
            input.SetBinding(Entry.IsFocusedProperty, "IsFocused");
            input.SetBinding(Entry.MaxLengthProperty, "MaxLength");
            
            // Text and placeholder colours both follow IsValid through their converters, so an
            // invalid value recolours the input itself as well as its frame.
            input.SetBinding(Entry.TextColorProperty, new Binding("IsValid", converter: TelleTix.Converters.InstancedValueConverter<TelleTix.Converters.ValidationTextColorConverter>.Instance));
            input.SetBinding(Entry.PlaceholderColorProperty, new Binding("IsValid", converter: TelleTix.Converters.InstancedValueConverter<TelleTix.Converters.PlaceholderValidationTextColorConverter>.Instance));
            input.BackgroundColor = Color.Transparent;
            input.HeightRequest = Styling.FormInputHeight;

            var dataTrigger = new DataTrigger(typeof (Entry)) {
                Binding = new Binding("IsFocused"),
                Value = false
            };

            dataTrigger.ExitActions.Add(new EntryFocusTriggerAction());
            input.Triggers.Add(dataTrigger);

            // ReturnCommand runs when the user presses the keyboard return key, which can be used
            // to move to the next field.
            input.SetBinding(Entry.ReturnCommandProperty, "ReturnCommand");

            // Wrapping adds the IsValid-driven background and border shared by the text inputs.
            return WrapCornerFrame(input);
        }
        
            /// <summary>
            /// Date picker with no focus trigger and no placeholder; Format is bound so the bound
            /// object controls how the date is shown.
            /// </summary>
            protected static View CreateDateInput() {
            var input = new MyDatePicker {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.Transparent,
                HeightRequest = Styling.FormInputHeight
            };

            input.SetBinding(MyDatePicker.DateProperty, "Date");
            input.SetBinding(IsEnabledProperty, "Enabled");
            input.SetBinding(MyDatePicker.FormatProperty, "Format");
            input.SetBinding(MyDatePicker.TextColorProperty, new Binding("IsValid", converter: TelleTix.Converters.InstancedValueConverter<TelleTix.Converters.ValidationTextColorConverter>.Instance));

            return WrapCornerFrame(input);
        }

        /// <summary>
        /// Nullable variant: the same Date path feeds NullableDate, and MinimumDate and MaximumDate
        /// bound from the object limit the dates that can be picked.
        /// </summary>
        protected static View CreateNullableDateInput() {
            var input = new NullableDatePicker {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.Transparent,
                HeightRequest = Styling.FormInputHeight
            };

            input.SetBinding(NullableDatePicker.NullableDateProperty, "Date");
            input.SetBinding(NullableDatePicker.MaximumDateProperty, "MaximumDate");
            input.SetBinding(NullableDatePicker.MinimumDateProperty, "MinimumDate");
            input.SetBinding(IsEnabledProperty, "Enabled");
            input.SetBinding(NullableDatePicker.FormatProperty, "Format");
            input.SetBinding(MyDatePicker.TextColorProperty, new Binding("IsValid", converter: TelleTix.Converters.InstancedValueConverter<TelleTix.Converters.ValidationTextColorConverter>.Instance));

            return WrapCornerFrame(input);
        }

        /// <summary>
        /// Builds the unwrapped entry; valueBinding picks the property the text is bound to
        /// (default Value), so one factory serves fields bound to other paths.
        /// </summary>
        protected static Entry CreateEntry (string valueBinding = "Value") {
            var input = new MyEntry {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                ClearButtonVisibility = ClearButtonVisibility.WhileEditing,
                BackgroundColor = Color.Transparent,
                HeightRequest = Styling.FormInputHeight
            };

            input.SetBinding(Entry.TextProperty, valueBinding);
            input.SetBinding(IsEnabledProperty, "Enabled");
            input.SetBinding(Entry.IsPasswordProperty, "IsPassword");
            // Keyboard, alignment and MaxLength are bound here instead of fixed, so each field's
            // bound object can set them.
            input.SetBinding(InputView.KeyboardProperty, "KeyboardType");
            input.SetBinding(Entry.PlaceholderProperty, "Placeholder");
            input.SetBinding(Entry.IsFocusedProperty, "IsFocused");
            input.SetBinding(Entry.HorizontalTextAlignmentProperty, "HorizontalTextAlignment");
            input.SetBinding(MyEntry.MaxLengthProperty, "MaxLength");
            input.SetBinding(Entry.TextColorProperty, new Binding("IsValid", converter: TelleTix.Converters.InstancedValueConverter<TelleTix.Converters.ValidationTextColorConverter>.Instance));
            input.SetBinding(Entry.PlaceholderColorProperty, new Binding("IsValid", converter: TelleTix.Converters.InstancedValueConverter<TelleTix.Converters.PlaceholderValidationTextColorConverter>.Instance));

            var dataTrigger = new DataTrigger(typeof (Entry)) {
                Binding = new Binding("IsFocused"),
                Value = false
            };

            dataTrigger.ExitActions.Add(new EntryFocusTriggerAction());
            input.Triggers.Add(dataTrigger);

            input.SetBinding(Entry.ReturnCommandProperty, "ReturnCommand");

            // Returned without a frame so callers can place it in their own layout;
            // CreateTextInput is the framed version.
            return input;
        }

        /// <summary>
        /// Convenience wrapper: the same entry as CreateEntry, passed through WrapCornerFrame.
        /// </summary>
        protected static View CreateTextInput(string valueBinding = "Value") {
            return WrapCornerFrame(CreateEntry(valueBinding));
        }

        /// <summary>
        /// Puts any input in a FormInputCornerWrapper whose background and border colours follow
        /// IsValid; the converters here are new instances each call, not shared singletons.
        /// </summary>
        protected static View WrapCornerFrame(View inner) {
            var radius = Colors.FormInputCornerRadius;
            var frame = new FormInputCornerWrapper(inner);
            frame.SetBinding(BackgroundColorProperty, new Binding(path: "IsValid", converter: new TelleTix.Converters.ValidationBackgroundColorConverter()));
            frame.SetBinding(Frame.BorderColorProperty, new Binding(path: "IsValid", converter: new TelleTix.Converters.ValidationBorderColorConverter()));
            return frame;
        }

        /// <summary>
        /// Editor that grows with its content, with its height bound to Height and capped at about
        /// eight lines.
        /// </summary>
        protected static View CreateExpandableTextArea() {
            var editor = new ExpandableEditor {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                FontFamily = Styling.FormInputFontFamily,
                FontSize = Styling.FormInputTextSize
            };
            // The cap is font size times 8: for example FontSize 16 gives a MaxHeight of 128.
            editor.MaxHeight = (editor.FontSize * 8) /* lines */;
            
            editor.BackgroundColor = Color.Transparent;
            
            editor.SetBinding(VisualElement.HeightRequestProperty, "Height");
            editor.SetBinding(Editor.TextProperty, "Value");
            editor.SetBinding(IsEnabledProperty, "Enabled");
            editor.SetBinding(InputView.KeyboardProperty, "KeyboardType");
            editor.SetBinding(Entry.IsFocusedProperty, "IsFocused");
            editor.SetBinding(MyEntry.MaxLengthProperty, "MaxLength");            
            editor.SetBinding(Editor.TextColorProperty, new Binding("IsValid", converter: TelleTix.Converters.InstancedValueConverter<TelleTix.Converters.ValidationTextColorConverter>.Instance));

            var dataTrigger = new DataTrigger(typeof(Editor)) {
                Binding = new Binding("IsFocused"),
                Value = false
            };

            // The same focus trigger as the entries, using the editor-specific action so focus
            // asked for through IsFocused reaches the editor.
            dataTrigger.ExitActions.Add(new EditorFocusTriggerAction());
            editor.Triggers.Add(dataTrigger);
            
            return WrapCornerFrame(editor);
        }

        /// <summary>
        /// Fixed-height editor: it has the same bindings as the expandable one, but no font
        /// settings and no MaxHeight, so its size comes only from the bound Height.
        /// </summary>
        protected static View CreateTextArea() {
            var editor = new MyEditor {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.Transparent,
            };

            editor.SetBinding(VisualElement.HeightRequestProperty, "Height");
            editor.SetBinding(Editor.TextProperty, "Value");
            editor.SetBinding(IsEnabledProperty, "Enabled");
            editor.SetBinding(InputView.KeyboardProperty, "KeyboardType");
            editor.SetBinding(Entry.IsFocusedProperty, "IsFocused");
            editor.SetBinding(MyEntry.MaxLengthProperty, "MaxLength");            
            editor.SetBinding(Editor.TextColorProperty, new Binding("IsValid", converter: TelleTix.Converters.InstancedValueConverter<TelleTix.Converters.ValidationTextColorConverter>.Instance));

            var dataTrigger = new DataTrigger(typeof (Editor)) {
                Binding = new Binding("IsFocused"),
                Value = false
            };

            dataTrigger.ExitActions.Add(new EditorFocusTriggerAction());
            editor.Triggers.Add(dataTrigger);
            
            // Framed like the other text inputs, so an invalid value changes the frame colours as
            // well as the text colour.
            return WrapCornerFrame(editor);
        }
    }
}

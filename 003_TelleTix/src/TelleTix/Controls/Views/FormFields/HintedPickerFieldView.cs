/*
 * Shows a labelled picker with an optional text button beside it, then a hint and a validation
 * message. Picker items mirror the Text of each entry in the bound PickerField's Values. Setting
 * the context, replacing Values or changing the collection each rebuild the list in full. A
 * non-null binding context that is not a PickerField makes the ViewModel getter throw.
 */
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

using App.Core.Controls;
using App.Core.Extensions;

using Resx;

using TelleTix.Controls.Models.FormFields;

using Xamarin.Forms;

namespace TelleTix.Controls.Views.FormFields
{
    public class HintedPickerFieldView : FieldViewBase
    {
        /// <summary>
        /// Kept so the item list can be rebuilt whenever the model's values change.
        /// </summary>
        private readonly Picker _picker;

        public HintedPickerFieldView()
        {
            var label = CreateLabel();
            label.SetBinding(Label.TextProperty, "Label");
            Children.Add(label);

            _picker = CreatePicker();

            var btn = new HintTextButton { HorizontalOptions = LayoutOptions.End };
            btn.SetBinding(Button.TextProperty, "ButtonText");
            btn.SetBinding(IsEnabledProperty, "Enabled");
            btn.SetBinding(Button.CommandProperty, "ButtonCommand");
            btn.SetBinding(IsVisibleProperty, "ButtonVisible");

            // The framed picker fills the star column; the button's auto column takes only its own
            // width.
            var grid = new Grid();
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });

            grid.Add(WrapCornerFrame(_picker), 0, 0);
            grid.Add(btn, 1, 0);

            Children.Add(grid);

            Children.Add(CreateHint(false, true));

            Children.Add(CreateValidation());
        }

        /// <summary>
        /// Runs on every context change; a null context attaches no handlers and only calls the
        /// base handler.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            if (BindingContext != null)
            {
                // Pickerfield only
                ViewModel.PropertyChanged += ViewModel_PropertyChanged;

                AddCollectionChangedEvent();
                UpdatePickerItems();
            }

            base.OnBindingContextChanged();
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a replaced Values collection matters here; subscribing to the new collection
            // and rebuilding makes the picker follow it.
            if (e.PropertyName == "Values")
            {
                // Clean & re-add if PickerField has new collection
                AddCollectionChangedEvent();
                UpdatePickerItems();
            }
        }

        /// <summary>
        /// Rebuilds the whole list for any kind of change, whether add, remove or reset, rather
        /// than patching single entries.
        /// </summary>
        private void Values_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            UpdatePickerItems();
        }

        private void AddCollectionChangedEvent()
        {
            if (ViewModel.Values == null)
            {
                return;
            }

            ViewModel.Values.CollectionChanged += Values_CollectionChanged;
        }

        private void UpdatePickerItems()
        {
            var model = ViewModel;
            // Clearing first leaves exactly the current values, and null Values leaves the picker
            // empty. Texts A, B, C become items A, B, C in that order.
            _picker.Items.Clear();
            if (model.Values != null)
            {
                foreach (var item in model.Values.Select(x => x.Text))
                {
                    _picker.Items.Add(item);
                }
            }
        }

        private PickerField ViewModel
        {
            get
            {
                var model = BindingContext as PickerField;
                if (model == null)
                {
                    throw new System.InvalidOperationException("BindingContext must be PickerField");
                }

                return model;
            }
        }
    }
}

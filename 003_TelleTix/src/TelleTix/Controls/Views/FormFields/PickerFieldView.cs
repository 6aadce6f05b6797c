/*
 * Builds a native picker field whose items are the Text of each entry in a bound PickerField's
 * Values. When the binding context is set, the view subscribes to the model's PropertyChanged and
 * to the current Values collection's CollectionChanged, then fills the picker. If Values is
 * replaced, the view subscribes to the new collection and refills. Any add, remove or reset inside
 * the collection also refills. Every refill clears the picker and re-adds all texts in collection
 * order.
 */
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Converters;
using Xamarin.Forms;

namespace TelleTix.Controls.Views.FormFields
{
    [SuppressMessage("ReSharper", "UnusedMember.Global")]
    public class PickerFieldView : FieldViewBase
    {
        private readonly Picker _picker;

        public PickerFieldView()
        {
            var label = CreateLabel();
            label.SetBinding(Label.TextProperty, "Label");
            // NotEmptyConverter hides the label when Label has no text, so an unlabelled picker
            // takes no space.
            label.SetBinding(IsVisibleProperty, nameof(TelleTix.Controls.Models.FormFields.PickerField.Label),
                converter: InstancedValueConverter<NotEmptyConverter>.Instance);
            Children.Add(label);

            _picker = CreatePicker();

            Children.Add(WrapCornerFrame(_picker));

            var hint = CreateHint(false, true);
            Children.Add(hint);

            var validation = CreateValidation();
            Children.Add(validation);
        }

        protected override void OnBindingContextChanged()
        {
            // A null context skips subscribing. A non-null context that is not a PickerField makes
            // ViewModel throw InvalidOperationException here.
            if (BindingContext != null)
            {
                ViewModel.PropertyChanged += ViewModel_PropertyChanged;
                AddCollectionChangedEvent();
                UpdatePickerItems();
            }

            base.OnBindingContextChanged();
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(PickerField.Values))
            {
                AddCollectionChangedEvent();
                UpdatePickerItems();
            }
        }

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
            var pf = ViewModel;

            // Clearing first keeps a refill from duplicating entries. When Values is null the
            // picker is simply left empty.
            _picker.Items.Clear();
            if (pf.Values != null)
            {
                foreach (var pi in pf.Values.Select(x => x.Text))
                {
                    _picker.Items.Add(pi);
                }
            }
        }

        /// <summary>
        /// Every handler reaches the model through this property, so each one also demands a
        /// PickerField context.
        /// </summary>
        private PickerField ViewModel =>
            BindingContext is PickerField viewModel
                ? viewModel
                : throw new System.InvalidOperationException("BindingContext must be PickerField");
    }
}

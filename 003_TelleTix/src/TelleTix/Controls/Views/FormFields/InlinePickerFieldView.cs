/*
 * Shows the label and a framed picker on a single row, with the label at the start and the picker
 * pushed to the end, then a hint and a validation message. The picker's items are rebuilt from the
 * Text of each entry in the bound PickerField's Values when the context is set, when Values is
 * replaced, or when the collection changes. Any non-null binding context that is not a PickerField
 * makes the ViewModel getter throw.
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
    public class InlinePickerFieldView : FieldViewBase
    {
        private readonly Picker _picker;

        public InlinePickerFieldView()
        {
            var label = CreateLabel();
            // Centred vertically so it lines up with the framed picker; RightSpacing keeps a gap
            // after it.
            label.VerticalOptions = LayoutOptions.Center;
            label.Margin = RightSpacing;
            label.SetBinding(Label.TextProperty, "Label");

            _picker = CreatePicker();
            _picker.HorizontalOptions = LayoutOptions.End;

            var v = WrapCornerFrame(_picker);
            // EndAndExpand lets the frame take the row's spare width and places it at the end, so
            // the picker sits at the row's end however long the label is.
            v.HorizontalOptions = LayoutOptions.EndAndExpand;
            v.VerticalOptions = LayoutOptions.Center;

            var stack = new HorizontalStack(label, v);
            Children.Add(stack);


            Children.Add(CreateHint(false, true));

            Children.Add(CreateValidation());
        }

        protected override void OnBindingContextChanged()
        {
            // A null context adds no handlers and leaves the current items as they were.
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
            if (e.PropertyName == "Values")
            {
                // Clean & re-add if PickerField has new collection
                AddCollectionChangedEvent();
                UpdatePickerItems();
            }
        }

        private void Values_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            UpdatePickerItems();
        }

        /// <summary>
        /// Does nothing when Values is null; a handler is attached only once a later Values change
        /// brings a collection.
        /// </summary>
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
            _picker.Items.Clear();
            if (model.Values != null)
            {
                foreach (var item in model.Values.Select(x => x.Text))
                {
                    _picker.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Casts the binding context each time it is read rather than caching it.
        /// </summary>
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

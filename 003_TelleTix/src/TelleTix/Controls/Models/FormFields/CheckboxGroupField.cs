/*
 * Single-choice group of checkable items. Each PickerItem is wrapped in a CheckboxGroupItem whose
 * command selects it through the group. The group's Value is the selected item's value. Selecting
 * an item unchecks all the others, so at most one item is checked. Enabled is pushed down to every
 * item and blocks selection while false. RadioButtonGroupField reuses the same logic and changes
 * only the view.
 */
using System.Collections.Generic;
using System.Linq;
using App.Utils;
using App.Utils.Extensions;
using Resx;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core;
using TelleTix.Core.Attributes;
using Xamarin.Forms;
using DynamicData;

namespace TelleTix.Controls.Models.FormFields
{
    /// <summary>
    /// Bindable wrapper for one choice. Text and Value are copied from the PickerItem once at
    /// construction and are not refreshed from it afterwards.
    /// </summary>
    public class CheckboxGroupItem : ObservableObject
    {
        public PickerItem Item { get; }
        public CheckboxGroupItem(PickerItem item)
        {
            Item = item;
            Text = item.Text;
            Value = item.Value;
        }

        bool ischecked;

        public bool IsChecked
        {
            get { return ischecked; }
            set { SetProperty(ref ischecked, value); }
        }

        public Command OnSelectCommand { get; set; }

        public string Text { get; set; }
        public string Value { get; set; }

        bool enabled;
        public bool Enabled
        {
            get { return enabled; }
            set { SetProperty(ref enabled, value); }
        }
    }

    /// <summary>
    /// Same single-selection behaviour as CheckboxGroupField, rendered as radio buttons.
    /// </summary>
    [InputViewTypeAttribite(typeof(RadioButtonGroupFieldView))]
    public class RadioButtonGroupField : CheckboxGroupField
    {
        public RadioButtonGroupField():base()
        {
        }
    }

    [InputViewTypeAttribite(typeof(CheckboxGroupFieldView))]
    public class CheckboxGroupField : StringFormInputField
    {
        bool enabled;

        public CheckboxGroupField()
        {
            Values = new ObservableCollectionFast<CheckboxGroupItem>();
        }

        public string Title { get; set; }

        CheckboxGroupItem _selectedItem;
        public override string Value
        {
            get
            {
                return _selectedItem?.Value;
            }
            set
            {
                if (Values == null) return;
                // A value with no matching item, including null, clears the selection, so Value
                // then reads null.
                _selectedItem = Values.FirstOrDefault(x => x.Value == value);
                Values.Each(x => x.IsChecked = false);
                if (_selectedItem != null) _selectedItem.IsChecked = true;
                NotifyPropertyChanged(nameof(Value));
            }
        }

        /// <summary>
        /// Uses its own backing field and pushes the new state into every item first, so each
        /// item's Enabled matches the group.
        /// </summary>
        public override bool Enabled
        {
            get { return enabled; }
            set
            {
                if (Values != null)
                {
                    foreach (var i in Values)
                    {
                        i.Enabled = value;
                    }
                }

                SetProperty(ref enabled, value);
            }
        }

        public ObservableCollectionFast<CheckboxGroupItem> Values { get; }

        public void UpdateValues(List<PickerItem> items)
        {
            // The current value is read before clearing and assigned again afterwards. Example:
            // with "B" selected and new items A, B, C, the new B ends up checked. If the new items
            // lack "B", Value becomes null.
            var val = Value;
            Values.Clear();
            Values.AddRange(items.Select(CreateItem));
            Value = val;
        }

        void Select(CheckboxGroupItem i)
        {
            // While the group is disabled, item taps change nothing.
            if (!Enabled) return;
            Values.Each(x => x.IsChecked = false);
            i.IsChecked = true;
            // The Value setter finds the item again by value. With duplicate values, the first
            // matching item ends up checked, not necessarily i.
            Value = i.Value;
        }

        CheckboxGroupItem CreateItem(PickerItem i)
        {
            var ci = new CheckboxGroupItem(i);
            ci.OnSelectCommand = new Command(() => Select(ci));
            return ci;
        }
    }
}

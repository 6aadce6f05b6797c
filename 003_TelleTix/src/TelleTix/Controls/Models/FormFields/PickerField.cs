/*
 * A single-choice form field whose string Value is the Value of the selected PickerItem.
 * SelectedIndex is the source of truth and Value reads through it, while _stringValue remembers
 * the last requested or selected value so it can be restored when the item list is replaced or
 * updated. UpdateValues merges a new list into the existing collection in place, and PickerItem
 * compares by Value alone.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using App.Utils.Extensions;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;
using Xamarin.Forms;

namespace TelleTix.Controls.Models.FormFields
{
    [InputViewTypeAttribite(typeof(PickerFieldView))]
    public class PickerField : StringFormInputField
    {
        /// <summary>
        /// May name a value not yet in Values; it is applied once matching items arrive.
        /// </summary>
        private string _stringValue;
        private int selectedIndex;
        private ObservableCollection<PickerItem> values;

        public bool DefaultEmpty { get; set; }

        public PickerField()
        {
            Values = new ObservableCollection<PickerItem>();
            // Set after Values and on the field directly, so the field starts with no selection, a
            // null Value and no notification.
            selectedIndex = -1;
        }

        public string Title { get; set; }

        public override string Value
        {
            get
            {
                if (SelectedIndex < 0 || Values == null || Values.Count <= SelectedIndex)
                {
                    return null;
                }

                return Values[SelectedIndex].Value;

            }
            set
            {
                _stringValue = value;

                if (Values == null)
                {
                    return;
                }

                // Example: with items A and B, setting "B" selects 1; setting "Z" finds no match,
                // IndexOf(null) gives -1 and the first item is chosen. With an empty list the
                // index stays -1.
                SelectedIndex = Values.IndexOf(Values.FirstOrDefault(x => x.Value == value));
                if (SelectedIndex < 0 && Values.Any())
                {
                    SelectedIndex = 0;
                }
            }
        }

        public int SelectedIndex
        {
            get
            {
                return selectedIndex;
            }
            set
            {
                var oldStringValue = _stringValue;
                SetProperty(ref selectedIndex, value);

                // An out-of-range index leaves _stringValue untouched, so a pending value is kept;
                // Value is not announced for negative indexes.
                if (Value != null)
                {
                    _stringValue = Value;
                }

                if (_stringValue != oldStringValue && value >= 0)
                {
                    NotifyPropertyChanged(nameof(Value));
                }
            }
        }

        public ObservableCollection<PickerItem> Values
        {
            get { return values; }
            set
            {
                SetProperty(ref values, value);

                // Unless DefaultEmpty is set, replacing the list reselects the remembered value,
                // or the first item when it is absent; an empty list keeps the old index.
                if (!DefaultEmpty)
                {
                    var index = Values.IndexOf(Values.FirstOrDefault(x => x.Value == _stringValue));

                    if (index < 0)
                    {
                        index = 0;
                    }

                    if (Values.Count > 0)
                    {
                        this.SelectedIndex = index;
                    }
                }
            }
        }

        public void UpdateValues(List<PickerItem> items)
        {
            // First fill: the new list becomes Values and the remembered value is reapplied.
            if (this.Values == null || this.Values.Count == 0)
            {
                this.Values = new ObservableCollection<PickerItem>(items);
                Value = _stringValue;
                return;
            }

            var currentValue = this.Value;

            // items.Contains uses PickerItem.Equals, so items are kept or dropped by Value; one
            // item is found and removed per pass until none is missing from items.
            PickerItem itemToDelete = this.Values.FirstOrDefault(x => !items.Contains(x));
            while (itemToDelete != null)
            {
                Values.Remove(itemToDelete);
                itemToDelete = this.Values.FirstOrDefault(x => !items.Contains(x));
            }

            for (int i = 0; i < items.Count; i++)
            {
                var item = items[i];

                // Surviving items get the new Text in place and missing ones are inserted at index
                // i. Example: Values A, C with items A, B, C: A matches, B goes in at 1, C already
                // exists.
                PickerItem sameValueItem = this.Values.FirstOrDefault(x => x.Value == item.Value);
                if (sameValueItem != null)
                {
                    sameValueItem.Text = item.Text;
                    continue;
                }

                //if the item is missing, then initialize it
                this.Values.Insert(i, item);
            }

            // Restores the earlier selection by value, falling back to the first item if it was
            // removed.
            this.Value = currentValue;
        }
    }

    public class PickerItem
    {
        public string Text { get; set; }

        public string Value { get; set; }

        public List<string> SearchNames { get; set; }

        public ImageSource Image { get; set; }

        /// <summary>
        /// Any non-null PickerItem with the same Value is equal, whatever its Text, SearchNames or
        /// Image.
        /// </summary>
        public override bool Equals(object obj)
        {
            PickerItem item = (PickerItem)obj;

            if (item == null)
            {
                return false;
            }

            return item.Value == Value;
        }

        /// <summary>
        /// A constant keeps hashing consistent with Equals, which compares Value only.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
    }
}

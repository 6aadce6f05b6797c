/*
 * A single-row grid of PinSymbol dots, one per PIN position. Setting Length adds or removes dots
 * at the end, and setting FilledLength fills the first N dots and empties the rest. Column
 * definitions, the dot list and Children are kept in the same index order, so removing the last
 * index from each stays aligned.
 */
using System.Collections.Generic;
using App;
using Xamarin.Forms;

namespace TelleTix.Views.PinLock {

    public class PinSymbolsControl : Grid {
        private readonly PinControlStyle _style;
        private readonly List<PinSymbol> _inputs;
        private int _filledLength;
        private int _length;
        public int Length {
            get => _length;
            // Changing the length does not reapply FilledLength: existing dots keep their state,
            // and added dots start empty.
            set {
                _length = value;
                UpdateColumns(_style, value);
            }
        }

        public PinSymbolsControl(PinControlStyle style, int count) {
            _style = style;
            _inputs = new List<PinSymbol>(count);
            HorizontalOptions = LayoutOptions.Center;
            RowSpacing = 0;
            ColumnSpacing = 0;
            RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });

            UpdateColumns(style, count);
        }

        /// <summary>
        /// The count must not be negative; a negative count would try to remove more entries than
        /// exist, and RemoveAt would throw.
        /// </summary>
        private void UpdateColumns(PinControlStyle style, int count) {
            var current = _inputs.Count;
            var delta = count - current;
            if(delta < 0) {
                // remove
                for (var i = delta; i < 0; i++) {
                    var last = ColumnDefinitions.Count - 1;
                    ColumnDefinitions.RemoveAt(last);
                    _inputs.RemoveAt(last);
                    Children.RemoveAt(last);
                }
            } else if (delta > 0) {
                // add
                for (var i = 0; i < delta; i++) {
                    ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
                    var newInput = new PinSymbol(style);
                    _inputs.Add(newInput);
                    // Children.Count is read before the add, so the new dot goes into the next
                    // free column; for example, with 4 dots the fifth lands in column 4.
                    Children.Add(newInput, Children.Count, 0);
                }
            }

            // Margins depend on the total count, so every dot is updated, not just the new ones.
            foreach (var input in _inputs) {
                input.Margin = new Thickness(GetMargin(count), 0);
            }
        }

        private static double GetMargin(int count) {
            // Horizontal margin on each side shrinks as more dots are shown: 4 dots give 15, 6
            // give 10, 8 give 5, 10 give 0, and more than 10 give a negative margin.
            return 15 - ((count - 4) * 2.5);
        }

        public int FilledLength
        {
            get => _filledLength;
            set
            {
                // The value is stored without clamping.
                _filledLength = value;
                Fill(value);
            }
        }

        private void Fill(int value) {
            // A value of 0 or less empties every dot, and a value at or above the dot count fills
            // them all.
            for(var i = 0; i < _inputs.Count; i++) {
                _inputs[i].SetFilled(i < value);
            }
        }
    }
}

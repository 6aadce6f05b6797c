/*
 * Builds a three-column, four-row keypad for typing a PIN, where each key runs a command that
 * calls AddDigit, RemoveDigit or Clear on the given PinControl. The bottom row is clear, 0,
 * delete. When a fingerprint binding path is given, a fingerprint button and a second clear key
 * are stacked in the same bottom cells, and the same path drives which set is shown. Every key is
 * kept in a list so that enabling or disabling the grid reaches each of them.
 */
using System.Collections.Generic;
using App.Utils.Extensions;
using TelleTix.Converters;
using TelleTix.Core;
using Xamarin.Forms;
using App;

namespace TelleTix.Views.PinLock {
    public class PinButtons : Grid {
        /// <summary>
        /// Holds every key created here, including ones that may be hidden, and is used only to
        /// forward IsEnabled.
        /// </summary>
        private readonly List<View> _buttons = new List<View>();

        public PinButtons(PinControl pinControl, PinControlStyle style, string fingerprintBinding) {
            var buttonSpace = 14;
            RowSpacing = buttonSpace;
            ColumnSpacing = buttonSpace;
            // Four equal star rows and three equal star columns split the available space evenly
            // between the keys.
            RowDefinitions.Add(new RowDefinition {Height = new GridLength(1, GridUnitType.Star)});
            RowDefinitions.Add(new RowDefinition {Height = new GridLength(1, GridUnitType.Star)});
            RowDefinitions.Add(new RowDefinition {Height = new GridLength(1, GridUnitType.Star)});
            RowDefinitions.Add(new RowDefinition {Height = new GridLength(1, GridUnitType.Star)});
            ColumnDefinitions.Add(new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)});
            ColumnDefinitions.Add(new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)});
            ColumnDefinitions.Add(new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)});

            for(int i = 0; i < 10; i++) {
                // This is declared inside the loop so each command captures its own digit string;
                // a closure over i would see the loop variable's final value, 10.
                var no = i.ToString();
                var cmd = new Command(() => pinControl.AddDigit(no));
                var btn = new PinButton(style) {
                    Text = no
                };
                btn.AddTouchEffect(style.ButtonBackgroundColor, style.ButtonPressedColor, cmd);
                _buttons.Add(btn);
                int row, column;
                // Digits 1 to 9 fill rows 0 to 2 from left to right; for example, i = 5 gives row
                // 4 / 3 = 1 and column 4 % 3 = 1, the centre key. 0 sits in row 3, column 1, below
                // 8.
                if(i == 0) {
                    row = 3;
                    column = 1;
                } else {
                    row = (i - 1) / 3;
                    column = (i - 1) % 3;
                }

                Children.Add(btn, column, row);
            }

            var deleteCommand = new Command(pinControl.RemoveDigit);
            var deleteBtn = new PinButton(style) {
                Text = "⌫ "
            };
            _buttons.Add(deleteBtn);
            deleteBtn.AddTouchEffect(style.ButtonBackgroundColor, style.ButtonPressedColor, deleteCommand);
            Children.Add(deleteBtn, 2, 3);

            var clearCommand = new Command(pinControl.Clear);
            var clearBtn = new PinButton(style) {
                Text = "✕"
            };
            clearBtn.AddTouchEffect(style.ButtonBackgroundColor, style.ButtonPressedColor, clearCommand);
            _buttons.Add(clearBtn);
            Children.Add(clearBtn, 0, 3);

            // Delete and clear use IsNullConverter on the binding path, while the fingerprint
            // wrapper and the second clear key use NotNullConverter on the same path, so the bound
            // value decides which pair is visible in the bottom cells.
            if (!string.IsNullOrEmpty(fingerprintBinding))
            {
                deleteBtn.SetBinding(IsVisibleProperty, fingerprintBinding, converter: InstancedValueConverter<IsNullConverter>.Instance);
                clearBtn.SetBinding(IsVisibleProperty, fingerprintBinding, converter: InstancedValueConverter<IsNullConverter>.Instance);

                var leftBottomBtn1 = new ImagePinButton(style, 40, 35) {Source = style.FingerprintBtnImg };
                // The image is removed while the button is disabled and restored when it is
                // enabled again.
                leftBottomBtn1.PropertyChanged += (sender, args) =>
                {
                    if (args.PropertyName == nameof(IsEnabled)) leftBottomBtn1.Source = leftBottomBtn1.IsEnabled ? style.FingerprintBtnImg : null;
                };
                // The bound value itself becomes the fingerprint button's command.
                leftBottomBtn1.SetBinding(ImagePinButton.CommandProperty, fingerprintBinding);
                _buttons.Add(leftBottomBtn1);

                var leftBottomBtn1Wrapper = new PinButtonWrapper(style, leftBottomBtn1, fingerprintBinding);
                // The visibility binding is set on the wrapper, which occupies the grid cell; the
                // inner button is still listed for IsEnabled forwarding.
                leftBottomBtn1Wrapper.SetBinding(IsVisibleProperty, fingerprintBinding, converter: InstancedValueConverter<NotNullConverter>.Instance);

                Children.Add(leftBottomBtn1Wrapper, 0, 3);

                // Takes the delete key's cell in fingerprint mode and reuses clearCommand, so that
                // row reads fingerprint, 0, clear.
                var clear2Btn = new PinButton(style) {Text = "✕"};
                clear2Btn.AddTouchEffect(style.ButtonBackgroundColor, style.ButtonPressedColor, clearCommand);
                clear2Btn.SetBinding(IsVisibleProperty, fingerprintBinding, converter: InstancedValueConverter<NotNullConverter>.Instance);

                _buttons.Add(clear2Btn);
                Children.Add(clear2Btn, 2, 3);
            }

            PropertyChanged += PinButtons_PropertyChanged;
        }

        private void PinButtons_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            // Only IsEnabled changes are forwarded; all other property changes are ignored.
            if(e.PropertyName != VisualElement.IsEnabledProperty.PropertyName) return;
            _buttons.Each(x => x.IsEnabled = IsEnabled);
        }
    }
}

/*
 * Builds a picker field that opens a searchable popup list instead of the native picker drop-down.
 * The native Picker only displays the current items. Taps fall through it to the surrounding
 * frame, whose gesture calls OpenPopup. OpenPopup resolves IPopupDialogs, turns each entry of the
 * model's Values into a PickerListItem and awaits the popup. Choosing an item writes its Value
 * back to the model and validates it. The item list shown in the picker is kept in step with
 * Values in the same way as in the plain picker view.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using App.Core.Popup;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Ioc;
using TelleTix.ViewModels;
using Xamarin.Forms;

namespace TelleTix.Controls.Views.FormFields
{
    [SuppressMessage("ReSharper", "UnusedMember.Global")]
    public class PopupPickerFieldView : FieldViewBase
    {
        private readonly Picker _picker;

        public PopupPickerFieldView()
        {
            var label = CreateLabel();
            label.SetBinding(Label.TextProperty, "Label");
            Children.Add(label);

            _picker = CreatePicker();
            // Input transparency lets taps reach the frame's recognizer, so the native picker
            // never opens by itself.
            _picker.InputTransparent = true;
            // Any IsEnabled binding on the picker is dropped. Whether the popup may open is
            // decided in OpenPopup from vm.Enabled instead.
            _picker.RemoveBinding(IsEnabledProperty);
            var frame = WrapCornerFrame(_picker);

            var tap = new TapGestureRecognizer
            {
                Command = new Command(async () =>
                {
                    await OpenPopup().ConfigureAwait(false);
                })
            };
            frame.GestureRecognizers.Add(tap);

            Children.Add(frame);

            var hint = CreateHint(false, true);
            Children.Add(hint);

            var validation = CreateValidation();
            Children.Add(validation);
        }

        private PickerField ViewModel => BindingContext is PickerField viewModel ? viewModel : throw new InvalidOperationException("BindingContext must be PickerField");

        private async Task OpenPopup()
        {
            var pd = Resolver.Resolve<IPopupDialogs>();
            var vm = ViewModel;
            if (vm == null) return;
            // A disabled field opens nothing. A null Values makes the comparison false, so a null
            // or empty list also opens nothing.
            if (!vm.Enabled) return;
            if (vm.Values?.Count > 0)
            {
                var ui = new PickerSettings
                {
                    Title = vm.Title,
                    SearchVisible = true,
                    Items = vm.Values.Select(x => new PickerListItem(
                        x.Text,
                        null,
                        x.Value,
                        new[] { x.Text.ToUpperInvariant(), x.Value }.Concat((x.SearchNames ?? Enumerable.Empty<string>()).Select(sn => sn.ToUpperInvariant())).ToArray(),
                        x.Image,
                        (v) =>
                        {
                            vm.Value = x.Value;
                            // Validating right after the write refreshes the validation message
                            // for the new choice.
                            vm.Validate();
                        })).ToList(),
                };

                await pd.Picker(ui).ConfigureAwait(false);
            }
        }

        protected override void OnBindingContextChanged()
        {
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

            _picker.Items.Clear();
            if (pf.Values != null)
            {
                foreach (var pi in pf.Values.Select(x => x.Text))
                {
                    _picker.Items.Add(pi);
                }
            }
        }
    }
}

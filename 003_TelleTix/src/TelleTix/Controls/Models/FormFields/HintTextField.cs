/*
 * A string form field that can offer a list of suggested values through a popup picker. The
 * constructor starts with an empty Values list and a ButtonCommand that, when run, resolves
 * IPopupDialogs and opens a picker built from Title, HintSearchVisible and a snapshot of Values.
 * HintVisible tracks whether Values has any items, recomputed both when Values is replaced and
 * whenever the current collection changes.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using App.Core.Popup;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;
using TelleTix.Core.Ioc;
using TelleTix.ViewModels;
using Xamarin.Forms;

namespace TelleTix.Controls.Models.FormFields
{
    [InputViewTypeAttribite(typeof(HintTextFieldView))]
    public class HintTextField : StringFormInputField
    {
        private ImageSource _buttonImage;
        private ICommand buttonCommand;
        private Keyboard keyboardType;
        private bool hintVisible;
        private ObservableCollection<PickerListItem> values;

        public HintTextField()
        {
            Values = new ObservableCollection<PickerListItem>();
            HintSearchVisible = true;

            // The settings are built when the command runs, not when it is created, so later
            // changes to Title, HintSearchVisible or Values are picked up.
            ButtonCommand = new Command(async () =>
            {
                IPopupDialogs d = Resolver.Resolve<IPopupDialogs>();
                PickerSettings settings = new PickerSettings
                {
                    Title = Title,
                    SearchVisible = HintSearchVisible,
                    Items = Values.ToList()
                };
                await d.Picker(settings).ConfigureAwait(false);
            });
        }

        public string Title { get; set; }

        public string ButtonText { get; set; }

        public ImageSource ButtonImage
        {
            get { return _buttonImage; }
            set { base.SetProperty(ref _buttonImage, value); }
        }

        public bool HintSearchVisible { get; set; }

        public ICommand ButtonCommand
        {
            get { return buttonCommand; }
            set { SetProperty(ref buttonCommand, value, "ButtonCommand"); }
        }

        public Keyboard KeyboardType
        {
            get { return keyboardType; }
            set { SetProperty(ref keyboardType, value, "KeyboardType"); }
        }

        public bool HintVisible
        {
            get { return hintVisible; }
            set { SetProperty(ref hintVisible, value); }
        }

        public ObservableCollection<PickerListItem> Values
        {
            get { return values; }
            set
            {
                SetProperty(ref values, value);
                HintVisible = values != null && values.Count > 0;

                if (values != null)
                {
                    // Subscribing to the new collection means adding or removing items later
                    // updates HintVisible without replacing Values.
                    values.CollectionChanged += Values_CollectionChanged;
                }
            }
        }

        public void UpdateValues(IEnumerable<PickerListItem> items)
        {
            // Goes through the Values setter so HintVisible is recomputed and the new collection
            // is subscribed; a null items argument makes the ObservableCollection constructor
            // throw.
            Values = new ObservableCollection<PickerListItem>(items);
        }

        private void Values_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            HintVisible = Values.Any();
        }
    }
}

/*
 * Drives the chat settings page, which shows one demo message whose text size tracks the FontSize
 * property. The constructor reads the stored size into both the demo message and the backing
 * field. After that, every FontSize assignment, whether from the view or the reset button, goes
 * through the setter. The setter resizes the demo message and raises a property change, and
 * OnPropertyChanged writes the new value back to the client settings. There is nothing to load or
 * submit, so changes take effect without a save step.
 */
using Api.Core;
using App.ViewModels;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using TelleTix.Controls.Models;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core;
using TelleTix.Core.Settings;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.ViewModels.Messages;
using Xamarin.Forms;
using TelleTix.Controls;

namespace TelleTix.ViewModels.Settings.Parts
{
    [RegisterViewAttribite(typeof(TelleTix.Views.Settings.Parts.Chat))]
    public class Chat : FormViewModelBase
    {
        /// <summary>
        /// Preview message for the settings page: always outgoing, stamped with the prettified time
        /// at construction, filled with the localized demo text. The extra properties notify the
        /// view through SetProperty.
        /// </summary>
        public class DemoChatMessage : DialogMessage
        {
            private ChatForwardDetails _fwdDetails;
            private LinkAttachement _linkData;
            private ChatItemQuote _quote;

            private string buttonText;
            private System.Windows.Input.ICommand buttonCommand;


            public ChatForwardDetails ForwardDetails { get => _fwdDetails; set => SetProperty(ref _fwdDetails, value); }
            public LinkAttachement LinkData { get => _linkData; set => SetProperty(ref _linkData, value); }
            public ChatItemQuote Quote { get => _quote; set => SetProperty(ref _quote, value); }

            public string ButtonText { get => buttonText; set => SetProperty(ref buttonText, value); }
            public System.Windows.Input.ICommand ButtonCommand { get => buttonCommand; set => SetProperty(ref buttonCommand, value); }


            public DemoChatMessage(double fs) : base(fs)
            {
                IsIncome = false;
                Title = DateTime.Now.TimePrettify();
                Text = Resx.SR.Settings_Chat_DemoText;
            }
        }

        private readonly QuaritroClientSettings _sett;

        private DemoChatMessage demoMessage;
        private int fontSize;


        public DemoChatMessage DemoMessage { get => demoMessage; set => SetProperty(ref demoMessage, value); }
        /// <summary>
        /// The setter dereferences DemoMessage, so DemoMessage must already exist before the first
        /// assignment. SetProperty raises the change that OnPropertyChanged turns into a settings
        /// write.
        /// </summary>
        public int FontSize { get => fontSize; set
            {
                SetProperty(ref fontSize, value);
                DemoMessage.TextFontSize = fontSize;
            }
        }
        public InlinePickerField SendHotKey { get; set; }



        public Chat(
            QuaritroClientSettings sett)
        {
            _sett = sett;

            Title = Resx.SR.Settings_Chat_Title;

            // The demo message gets the stored size here, before the FontSize field is touched.
            DemoMessage = new DemoChatMessage(sett.GetChatFontSize());

            BottomFloatingField = new TelleTixButtonField(Resx.SR.Settings_Chat_Reset, new Command(() =>
            {

                // Going through the property, not the field, resizes the demo message and saves
                // the default size to the settings.
                FontSize = (int)GuiHelper.Styling.ChatTextFontSize;


            }));

            MainActionVisible = false;

            // Assigning the backing field skips the setter, so construction raises no change and
            // writes nothing back. The demo message already has this same size from above.
            fontSize = sett.GetChatFontSize();
        }

        private static ObservableCollection<PickerItem> GetSendHotKeyModes()
        {
            // Builds one picker item per enum value, with the integer value as text: an enum
            // member equal to 1 gets Value "1".
            return new ObservableCollection<PickerItem>(
                Enum.GetValues(typeof(ChatSendHotkey))
                    .Cast<ChatSendHotkey>()
                    .Select(x => new PickerItem() { Text = GetSendHotKeyModeString(x), Value = ((int)x).ToString() }));
        }

        private static string GetSendHotKeyModeString(ChatSendHotkey s)
        {
            // Looks up a key built from the enum name in the current resource culture, and falls
            // back to the plain enum name when the key is missing.
            return Resx.SR.ResourceManager.GetString($"Settings_Chat_SendHotKeyMode_{s}",
                Resx.SR.Culture) ?? s.ToString();
        }

        protected override void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            if (e.PropertyName == nameof(FontSize))
            {
                // Writes to the settings only when the stored size actually differs.
                if (_sett.ChatTextFontSize != FontSize)
                {
                    _sett.ChatTextFontSize = FontSize;
                }
            }
        }

        /// <summary>
        /// Nothing to fetch: the only state comes from the settings object in the constructor.
        /// </summary>
        protected override async Task LoadData(ApiRequestMode mode)
        {
        }

        protected override Task SubmitAction()
        {
            return Task.CompletedTask;
        }
    }
}

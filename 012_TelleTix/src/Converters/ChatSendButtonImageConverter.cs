using System;
using System.Globalization;
using Xamarin.Forms;

namespace TelleTix.Converters
{
    /// <summary>
    /// The chat's send button: the send image while a message can be sent, the greyed one otherwise.
    /// </summary>
    public class ChatSendButtonImageConverter : InstancedValueConverter<ChatSendButtonImageConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (ImageSource)(value is bool canSend && canSend ? ImageHelper.Buttons.SendMessage : ImageHelper.Buttons.SendMessageDisabled);
        }
    }
}

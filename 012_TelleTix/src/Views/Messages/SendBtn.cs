/*
 * Chat send button: the view-model property named by canSend enables it and picks its image, and a
 * tap runs the command named by sendCommand.
 */
using App.Controls;
using TelleTix.Converters;
using TelleTix.Pages;
using Xamarin.Forms;

namespace TelleTix.Views.Messages
{
	public class SendBtn : SimpleImageButton
	{
		public SendBtn(string sendCommand, string canSend) : base(30, 30)
		{
			Source = ImageHelper.Buttons.SendMessage;
			this.SetBinding(IsEnabledProperty, canSend);

			this.SetBinding(TappableRoundBtn.CommandProperty, sendCommand);

			this.SetBinding(RoundBtn.SourceProperty, canSend, converter: InstancedValueConverter<ChatSendButtonImageConverter>.Instance);
		}
	}
}

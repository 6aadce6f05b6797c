/*
 * Converts a chat message state into its status icon for a binding, returning null for values that
 * are not a message state.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace TelleTix.Converters
{
	public class MessageStateToImageConverter : InstancedValueConverter<MessageStateToImageConverter>
	{
		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if(value is global::App.ViewModels.MessageStates state)
			{
				var stateImage = GetStateImage(state);
				return stateImage;
			}

			return null;
		}

		/// <summary>
		/// Four states map to icons from the shared image helper; any other enum value reaches the
		/// default branch and yields null, so no icon is shown.
		/// </summary>
		static ImageSource GetStateImage(global::App.ViewModels.MessageStates s)
		{
			switch (s)
			{
				case global::App.ViewModels.MessageStates.SendingError:
					return CommonImageHelper.ChatMsgStates.SendingError;

				case global::App.ViewModels.MessageStates.Sending:
					return CommonImageHelper.ChatMsgStates.Sending;

				case global::App.ViewModels.MessageStates.Sent:
					return CommonImageHelper.ChatMsgStates.Sent;

				case global::App.ViewModels.MessageStates.Read:
					return CommonImageHelper.ChatMsgStates.Read;

				default:
					return null;
			}
		}
	}
}

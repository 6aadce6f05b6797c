/*
 * Shows the message state icon for every state except Sent; a value that is not a message state
 * hides it by returning false.
 */
using System;
using System.Globalization;
using App.ViewModels;
using Xamarin.Forms;

namespace TelleTix.Converters
{
	public class StateImageVisibleConverter : InstancedValueConverter<StateImageVisibleConverter>
	{
		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if(value is MessageStates state)
			{
				return state != MessageStates.Sent;
			}

			return false;
		}
	}
}

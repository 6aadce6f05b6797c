/*
 * Push handler that vibrates the device once for each notification whose Type is in the configured
 * list, and otherwise does nothing.
 */
using System.Linq;
using System.Threading.Tasks;
using App.Core.DevicePlatform;

namespace App.Core.Push.Handlers
{
	public class CommonVibratePushNotificationHandler<T> : IPushNotificationHandler<T>
		where T : PushNotification
	{
		private readonly IDevicePlatform _device;
		private readonly int[] _types;

		public CommonVibratePushNotificationHandler(IDevicePlatform device, int[] types)
		{
			_device = device;
			_types = types;
		}

		public Task Handle(T pn)
		{
			// Linear membership check; a type not listed, such as 3 when the list is {1, 2},
			// causes no vibration.
			if (_types.Contains(pn.Type))
				Vibrate();
			return Task.CompletedTask;
		}

		private void Vibrate()
		{
			// Any exception from the device call is swallowed, so a vibration failure never fails
			// notification handling.
			try
			{
				_device.Vibrate(200);
			}
			catch (System.Exception) { }
		}
	}
}

/*
 * Base for notification models that can be reset by type and that update the app badge through the
 * device platform. ClearNotificationsArgs pairs a type with a parameter.
 */
using System;
using System.Threading.Tasks;
using TelleTix.Core;
using App.Core.DevicePlatform;

namespace TelleTix.Models
{
	public class ClearNotificationsArgs
	{
		public int Type { get; set; }
		public object Param { get; set; }
	}

	public abstract class NotificationsModelBase : ObservableObject
	{
		private readonly IDevicePlatform _device;
		public abstract void Reset(int type, object param = null);

		protected NotificationsModelBase(IDevicePlatform device)
		{
			_device = device;
		}

		protected async Task UpdateBagde(int total)
		{
			try
			{
				// A zero total also runs CleanNc before the badge is set. Any failure in either
				// call is swallowed and never reaches the caller.
				if (total == 0)
				{
					await _device.CleanNc().ConfigureAwait(true);
				}

				await _device.SetBadge(total).ConfigureAwait(false);
			}
			catch (Exception)
			{

			}
		}
	}
}

/*
 * Android push handler: CanHandle reports whether it accepts a notification, and Handle processes
 * it.
 */
using Android.Content;
using Newtonsoft.Json;

namespace TelleTix.Push.Handlers
{
	public interface IAndroidPushHandler
	{
		bool CanHandle(Context ctx, AndroidPushNotification data);

		void Handle(Context ctx, AndroidPushNotification data);
	}
}

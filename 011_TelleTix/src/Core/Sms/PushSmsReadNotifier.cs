/*
 * Broadcasts an SmsMessage through Xamarin.Forms MessagingCenter under SmsReadEvent, sent from the
 * shared Instance. IsSupported always returns true.
 */
using App.Core.Sms;
using Xamarin.Forms;

namespace TelleTix.Core.Sms
{
	public class PushSmsReadNotifier
	{
		public static PushSmsReadNotifier Instance { get; } = new PushSmsReadNotifier();

		public const string SmsReadEvent = nameof(PushSmsReadNotifier) + "_" + nameof(SmsReadEvent);

		public void Notify(SmsMessage sms)
		{
			MessagingCenter.Instance.Send(this, SmsReadEvent, sms);
		}

		public static bool IsSupported()
		{
			return true;
		}
	}
}

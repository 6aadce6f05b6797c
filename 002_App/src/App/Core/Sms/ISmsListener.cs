/*
 * A start and stop pair for an SMS listener, with no other members.
 */
namespace App.Core.Sms {
	public interface ISmsListener {
		void Start();
		void Stop();
	}
}

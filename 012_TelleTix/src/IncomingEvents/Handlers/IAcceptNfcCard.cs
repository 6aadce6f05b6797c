using App.Core.Data;

namespace TelleTix.IncomingEvents.Handlers
{
	/// <summary>
	/// When something wants to read card.
	/// </summary>
	public interface IAcceptNfcCard
	{
		/// <summary>
		/// The return value reports whether this handler accepted the card.
		/// </summary>
		bool NfcCardRead(CreditCardData c);
	}
}

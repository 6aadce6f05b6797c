/*
 * Event carrying card data read over NFC. It is pendingable, so it can wait for authentication,
 * and its text form appends the card number.
 */
using App.Core.Data;

namespace App.Core.IncomingEvents
{
    public class NfcCardReadIncomingEvent : IncomingEvent
    {
        public NfcCardReadIncomingEvent(CreditCardData card) : base(pendingable: true)
        {
            Card = card;
        }
        
        public CreditCardData Card { get; set; }

        public override string ToString() => base.ToString() + " " + Card?.CardNumber;
    }
}

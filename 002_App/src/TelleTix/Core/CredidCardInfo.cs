/*
 * Plain mutable holder for a card number, a holder name, and a numeric expiry month and year.
 */
namespace TelleTix.Core
{
    public class CredidCardInfo
    {
        public string Number { get; set; }
        
        public string Holder { get; set; }

        public int ExpiryMonth { get; set; }

        public int ExpiryYear { get; set; }
    }
}

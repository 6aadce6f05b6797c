namespace App.Core.Data
{
    /// <summary>
    /// A bank card as read from its chip: number, holder and expiry ("MM/YY" or "MM/YYYY").
    /// </summary>
    public class CreditCardData
    {
        public string CardNumber { get; set; }

        public string HolderFirstname { get; set; }

        public string HolderLastname { get; set; }

        public string ExpireDate { get; set; }
    }
}

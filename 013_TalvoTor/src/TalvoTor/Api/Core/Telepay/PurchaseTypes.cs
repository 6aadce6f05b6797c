/*
 * Purchase kinds numbered 0 to 5; DirectTopup, zero, is the default.
 */
namespace TalvoTor.Api.Core.Telepay
{
    public enum PurchaseTypes
    {
        DirectTopup = 0,

        PinCodePurchase = 1,

        VirtualCurrencyAllowed = 2,

        ExternalResource = 3,

        InvoicePayment = 4,

        InvoiceListPayment = 5,
    }
}

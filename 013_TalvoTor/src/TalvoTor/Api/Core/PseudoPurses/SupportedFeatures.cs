using System;

namespace TalvoTor.Api.Core.PseudoPurses
{
    /// <summary>
    /// Flags: each feature has its own bit, so a purse's set is their OR. For example,
    /// CreateInvoice|Rename = 0x41. New values must use unused single bits.
    /// </summary>
    [Flags]
    public enum SupportedFeatures
    {
        CreateInvoice = 0x1,

        ProtectedTransactions = 0x2,

        FindOwner = 0x4,

        Telepay = 0x8,

        PaymentLink = 0x10,

        Create = 0x20,

        Rename = 0x40,

        DeletePurse = 0x80,

        ProtectPeriod = 0x100,

        Codeprotection = 0x200,

        Exchange = 0x400,

        CalculateTransaction = 0x800,

        WithdrawToCard = 0x1000,

        ReplenishFromCard = 0x2000,

        CodeprotectionMandatory = 0x4000,

        FreezingSolutions = 0x8000,

        ReceivedReceiptCode = 0x10000
    }
}

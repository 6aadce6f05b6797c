/*
 * Byte-backed; Invalid takes 0xFF, so a default zero means Auto.
 */
namespace TalvoTor.Api.Core
{
    public enum CryptoWithdrawType : byte
    {
        Invalid = 0xFF,

        Auto = 0,

        External = 10,

        ExternalBatch = 11,

        WalletInternal = 20
    }
}

using System;
using Api.Portable.Core;
using IO.Swagger.Model;

namespace TelleTix.Extensions
{
    public static class ConfirmationExtensions
    {
        /// <summary>
        /// Picks a separate format template when the code has five or more characters, e.g. len 6
        /// uses the "5AndMore" text. The length fills the template's placeholder.
        /// </summary>
        public static string GetConfirmationPlaceholder(this int len)
        {
            return string.Format(
                len >= 5 ? Resx.SR.Confirmation_Sms_Answer_PlaceholderTemplate5AndMore : Resx.SR.Confirmation_Sms_Answer_PlaceholderTemplate,
                len);
        }

        /// <summary>
        /// The server's results each carry their own copy of the confirmation flags (a nested
        /// ConfirmationMethodsEnum) with the values of ConfirmationMethods, e.g. 8 is Sms in both.
        /// </summary>
        public static ConfirmationMethods ToConfirmationMethods(this Enum methods)
        {
            return (ConfirmationMethods)Convert.ToInt32(methods);
        }

        /// <summary>
        /// The link that hands a sign-in confirmation to the external confirmation app (enum://,
        /// opened on this device or shown as a QR code): the account and the challenge to answer.
        /// </summary>
        public static string GetEnumLoginLinkValue(this TalvoTorWebModelsConfirmationConfirmationInitiateResult res)
        {
            return $"enum://login?account={Uri.EscapeDataString(res.Account ?? "")}&challenge={Uri.EscapeDataString(res.Challenge ?? "")}";
        }

        /// <summary>
        /// As GetEnumLoginLinkValue, for confirming a payment: the amount goes with it.
        /// </summary>
        public static string GetEnumTransLinkValue(this TalvoTorWebModelsConfirmationConfirmationInitiateResult res)
        {
            return $"enum://trans?account={Uri.EscapeDataString(res.Account ?? "")}&challenge={Uri.EscapeDataString(res.Challenge ?? "")}&amount={res.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
    }
}

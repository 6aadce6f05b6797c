using System;
using Api.Portable.Core;
using IO.Swagger.Model;
using Xamarin.Forms;

namespace TelleTix.Extensions
{
    public static class TalvoTorWebModelsInvoiceExtensions
    {
        /// <summary>
        /// A paid invoice last changed when it was paid, an unpaid one when it was issued.
        /// </summary>
        public static DateTime GetUpdateDate(this TalvoTorWebModelsInvoice invoice)
        {
            return invoice.PayDate ?? invoice.IssueDate;
        }

        /// <summary>
        /// An invoice to a D purse (no pseudo purse) gives credit: its period is a credit period,
        /// not a protection period.
        /// </summary>
        public static bool IsCredit(this TalvoTorWebModelsInvoice invoice)
        {
            return invoice.SystemId == 0 && invoice.IssuerPurse?.StartsWith("D", StringComparison.OrdinalIgnoreCase) == true;
        }

        public static ImageSource GetStateIcon(this TalvoTorWebModelsInvoice invoice)
        {
            switch ((InvoiceStates)invoice.State)
            {
                case InvoiceStates.Paid:
                    return CommonImageHelper.Icons.Invoices.Paid;
                case InvoiceStates.Refused:
                    return CommonImageHelper.Icons.Invoices.Rejected;
                default:
                    return CommonImageHelper.Icons.Invoices.New;
            }
        }
    }
}

using System;
using IO.Swagger.Model;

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
    }
}

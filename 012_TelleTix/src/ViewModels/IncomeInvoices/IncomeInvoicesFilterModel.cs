/*
 * Holds the correspondent filter for incoming invoices and turns it into the value sent to the API
 * and the text shown in the title.
 */
using Api.Portable.Core;

namespace TelleTix.ViewModels.IncomeInvoices
{
    public class IncomeInvoicesFilterModel
    {
        public IncomingInvoiceFilter Type { get; set; }
        public string CorrWmid { get; set; }
        public string CorrNick { get; set; }

        /// <summary>
        /// A new filter always starts as a Correspondent filter.
        /// </summary>
        public IncomeInvoicesFilterModel(string wmid, string nick)
        {
            Type = IncomingInvoiceFilter.Correspondent;
            CorrWmid = wmid;
            CorrNick = nick;
        }

        public string GetFilterValue()
        {
            switch (Type)
            {
                case IncomingInvoiceFilter.None:
                    return null;
                // The API filter value is the correspondent's WMID, never the nick.
                case IncomingInvoiceFilter.Correspondent:
                    return CorrWmid;
                default:
                    return null;
            }
        }

        public string GetTitleValue()
        {
            switch (Type)
            {
                case IncomingInvoiceFilter.None:
                    return null;
                case IncomingInvoiceFilter.Correspondent:
                    // Falls back to the WMID when no nick is set, so a Correspondent filter always
                    // yields a title if a WMID is given.
                    return CorrNick ?? CorrWmid;
                default:
                    return null;
            }
        }
    }
}

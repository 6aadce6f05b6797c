/*
 * Holds a transaction-list filter for either a correspondent or a purse, and turns it into the
 * request value and title text used by ListViewModel. Each constructor fixes Type, leaving the
 * other kind's fields at their defaults.
 */
using Api.Portable.Core;

namespace TelleTix.ViewModels.Transactions
{
    public class TransactionsFilterModel
    {
        public TransactionsFilter Type { get; set; }

        public string PurseName { get; set; }

        public int PurseId { get; set; }

        public string CorrWmid { get; set; }

        public string CorrNick { get; set; }
        
        /// <summary>
        /// Chosen by argument types: two strings give a correspondent filter, while an int and a
        /// string give a purse filter.
        /// </summary>
        public TransactionsFilterModel(string wmid, string nick)
        {
            Type = TransactionsFilter.Corr;
            CorrWmid = wmid;
            CorrNick = nick;
        }

        public TransactionsFilterModel(int purseid, string pursename)
        {
            Type = TransactionsFilter.Purse;
            PurseId = purseid;
            PurseName = pursename;
        }

        public string GetFilterValue()
        {
            switch (Type)
            {
                // Both All and unknown types send no filter value.
                case TransactionsFilter.All:
                    return null;
                    
                case TransactionsFilter.Corr:
                    return CorrWmid;

                case TransactionsFilter.Purse:
                    // The request filters by numeric purse id as text, for example 42 becomes
                    // "42". PurseName is used only for the title.
                    return PurseId.ToString();
                
                default:
                    return null;
            }
        }

        public string GetTitleValue()
        {
            switch (Type)
            {
                case TransactionsFilter.All:
                    return null;
                
                case TransactionsFilter.Corr:
                    // The nickname is preferred, and the WMID is shown when the nickname is null.
                    return CorrNick ?? CorrWmid;

                case TransactionsFilter.Purse:
                    return PurseName;
                
                default:
                    return null;
            }
        }
    }
}

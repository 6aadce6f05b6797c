/*
 * Pages that can be chosen to open first; an unset value is Purses.
 */
namespace TelleTix.Core.Settings
{
    public enum StartPages { 
        Purses,
        Correspondents,
        Messages,
        Transactions,
        Invoices
    }
}

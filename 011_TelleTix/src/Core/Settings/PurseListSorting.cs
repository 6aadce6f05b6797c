/*
 * Orders a purse list can be sorted in; Notes is member zero, the default.
 */
using System.Reactive.Linq;

namespace TelleTix.Core.Settings
{
    public enum PurseListSorting { 
        Notes,
        Balance,
        Number,
        DescendingBalance
    }
}

/*
 * Display modes for a purse list; an unset value is Default, member zero.
 */
using System.Collections.Generic;

namespace TelleTix.Core.Settings
{
    public enum PurseListViewMode
    {
        Default,
        List,
        Cards
    }
}

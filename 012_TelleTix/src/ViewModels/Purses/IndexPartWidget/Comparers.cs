using System;
using System.Collections.Generic;

namespace TelleTix.ViewModels.Purses.IndexPartWidget
{
    /// <summary>
    /// Order of the attached cards on the purses home: by their description, then by number.
    /// </summary>
    public class CardComparer : IComparer<PurseIndexListItem>
    {
        public static readonly CardComparer Instance = new CardComparer();

        public int Compare(PurseIndexListItem x, PurseIndexListItem y)
        {
            var c = string.Compare(x?.PurseName, y?.PurseName, StringComparison.CurrentCultureIgnoreCase);
            return c != 0 ? c : string.CompareOrdinal(x?.PurseNumber, y?.PurseNumber);
        }
    }

    /// <summary>
    /// Order of the services (INDX and the like) on the purses home: by name.
    /// </summary>
    public class ServiceComparer : IComparer<PurseIndexListItem>
    {
        public static readonly ServiceComparer Instance = new ServiceComparer();

        public int Compare(PurseIndexListItem x, PurseIndexListItem y)
        {
            return string.Compare(x?.PurseName, y?.PurseName, StringComparison.CurrentCultureIgnoreCase);
        }
    }
}

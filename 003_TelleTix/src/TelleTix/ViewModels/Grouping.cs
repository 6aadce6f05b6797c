/*
 * Holds grouping state: `Grouping` records one named group's expanded flag, and `GroupingState` is
 * a set of them. Both compare by contents and return a constant hash code.
 */
using System;
using System.Linq;

namespace TelleTix.ViewModels
{
	public class Grouping
	{
		public string Name { get; set; }

		public bool IsExpanded { get; set; }

		public override bool Equals(object obj)
		{
			var other = (Grouping)obj;
			if (other == null)
				return false;

			return Equals(other);
		}

		public bool Equals(Grouping to)
		{
			// Two groupings are equal only when both the name and the expanded flag match.
			return Name == to.Name
				&& IsExpanded == to.IsExpanded;
		}
            
		/// <summary>
		/// The constant hash code stays valid even though `Name` and `IsExpanded` are settable.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}
	}

    public class GroupingState
	{
		public Grouping[] Groups { get; set; }

        public override bool Equals(object obj)
        {
            var other = (GroupingState)obj;
            if (other == null)
                return false;

            return Equals(other);
        }

        public bool Equals(GroupingState to)
        {
            if (to == null)
                return false;

            if (Groups == null && to.Groups == null)
                return true;

            if (Groups == null || to.Groups == null)
                return false;

			if (Groups.Length != to.Groups.Length)
				return false;

			// Ignores order: equal lengths plus each group found in the other array via
			// `Grouping.Equals`, so [A, B] equals [B, A].
			return Groups.All(x => to.Groups.Contains(x));
        }

        public override int GetHashCode()
        {
            return 0;
        }
    }
}

/*
 * Holds a pseudo-purse identifier written as "<digits>_<word>" and parses it into a numeric
 * SystemId and a Name. ToString writes the same shape back. Implicit conversions to and from
 * string, plus string-aware equality, let an id be compared directly with its text form.
 */
using System.Text.RegularExpressions;
using App.Utils;

namespace TalvoTor.Api.Core.PseudoPurses
{
    public class PseudoPurseId
    {
        /// <summary>
        /// \w also matches underscores, so "12_card_rub" parses to id 12 and name "card_rub".
        /// </summary>
        private static readonly Regex _regex = new Regex("^(?<id>\\d+)_(?<type>\\w+)$", RegexOptions.Compiled | RegexOptions.CultureInvariant);

        public string Name { get; set; }
        public int SystemId { get; set; }

        public PseudoPurseId(string id)
        {
            // When the text does not match, the group values are empty strings, so Name becomes
            // "".
            var match = _regex.Match(id);
            SystemId = StringParser.ParseInt(match.Groups["id"].Value, 0);
            Name = match.Groups["type"].Value;
        }

        public PseudoPurseId(int systemId, string name)
        {
            SystemId = systemId;
            Name = name;
        }

        public static implicit operator string(PseudoPurseId value)
        {
            return value?.ToString();
        }

        public static implicit operator PseudoPurseId(string value)
        {
            // Null or empty text converts to a null id rather than an instance with empty parts.
            return string.IsNullOrEmpty(value) ? null : new PseudoPurseId(value);
        }

        public static bool operator ==(PseudoPurseId a, PseudoPurseId b)
        {
            // This goes through the static object.Equals, so two null ids compare equal and a
            // single null compares unequal.
            return Equals(a, b);
        }

        public static bool operator !=(PseudoPurseId a, PseudoPurseId b)
        {
            return !(a == b);
        }

        public override string ToString()
        {
            return $"{SystemId}_{Name}";
        }

        public bool Equals(PseudoPurseId other)
        {
            if (ReferenceEquals(this, other))
                return true;

            if (other is null)
                return false;

            // Both parts must match: 12_card and 13_card differ.
            return other.Name == Name && other.SystemId == SystemId;
        }

        public override bool Equals(object obj)
        {
            if (obj is null)
                return false;

            if (ReferenceEquals(this, obj))
                return true;

            // A string argument is parsed first, so an id 12 with name card equals the string
            // "12_card".
            return obj is PseudoPurseId ? Equals(obj as PseudoPurseId) : obj is string && Equals((PseudoPurseId)(obj as string));
        }

        public override int GetHashCode()
        {
            return 0;
        }
    }
}

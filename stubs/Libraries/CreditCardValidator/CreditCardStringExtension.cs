// Stand-in for CreditCardValidator (the enum CardIssuer stands in-tree in
// 002/src/CreditCardValidator and is compiled here): the card brand from the number's leading
// digits (its issuer identification number), whatever its length.
using System.Linq;

namespace CreditCardValidator
{
    public static class CreditCardStringExtension
    {
        /// <summary>Longest prefixes first, so a narrower range wins over a wider one.</summary>
        private static readonly (string Prefix, CardIssuer Issuer)[] Prefixes =
            new (string[] Prefixes, CardIssuer Issuer)[]
            {
                (new[] { "34", "37" }, CardIssuer.AmericanExpress),
                (new[] { "62" }, CardIssuer.ChinaUnionPay),
                (new[] { "5019" }, CardIssuer.Dankort),
                (new[] { "300", "301", "302", "303", "304", "305", "36", "38", "39" }, CardIssuer.DinersClub),
                (new[] { "6011", "644", "645", "646", "647", "648", "649", "65" }, CardIssuer.Discover),
                (new[] { "606282", "3841" }, CardIssuer.Hipercard),
                (Enumerable.Range(3528, 62).Select(i => i.ToString()).ToArray(), CardIssuer.JCB),
                (new[] { "6304", "6706", "6709", "6771" }, CardIssuer.Laser),
                (new[] { "5018", "5020", "5038", "5893", "6761", "6762", "6763" }, CardIssuer.Maestro),
                (new[] { "51", "52", "53", "54", "55" }.Concat(Enumerable.Range(2221, 500).Select(i => i.ToString())).ToArray(), CardIssuer.MasterCard),
                (new[] { "60", "508", "6521", "6522" }, CardIssuer.RuPay),
                (new[] { "6334", "6767" }, CardIssuer.Solo),
                (new[] { "4903", "4905", "4911", "4936", "564182", "633110", "6333", "6759" }, CardIssuer.Switch),
                (new[] { "4" }, CardIssuer.Visa),
                (new[] { "9860" }, CardIssuer.Humo),
                (new[] { "8600" }, CardIssuer.UzCard),
            }
            .SelectMany(b => b.Prefixes.Select(p => (p, b.Issuer)))
            .OrderByDescending(x => x.p.Length)
            .ToArray();

        public static CardIssuer CreditCardBrandIgnoreLength(this string cardNumber)
        {
            var digits = new string(cardNumber.Where(char.IsDigit).ToArray());
            foreach (var (prefix, issuer) in Prefixes)
                if (digits.StartsWith(prefix))
                    return issuer;
            return CardIssuer.Unknown;
        }
    }
}

/*
 * A counterpart of IAmountInWords with the same three methods and no culture; all three call their
 * unit parameter measure.
 */
namespace App.Core.Text {
    using Pandora.Text.AmountInWords;
    using System.Resources;

    public interface IAmountInWordsImplementation {
        string InWords(decimal value, string measure);
        string CaseMajor(decimal value, string measure);
        string CaseMinor(decimal value, string measure);
    }
}

using App.Utils.Extensions;
using IO.Swagger.Model;

namespace TelleTix.Extensions
{
    public static class TalvoTorWebModelsCardsCardExtensions
    {
        /// <summary>
        /// A card as the card pickers list it, like a purse: "Salary (12.50 - 4276 **** 1234)";
        /// a card whose balance is not shown has its number alone in the brackets.
        /// </summary>
        public static string GetCardSelectorText(this TalvoTorWebModelsCardsCard x)
        {
            return x.ShowAmount
                ? string.Format("{0} ({1:F2} - {2})", x.Description.GetSubstring(15), x.Amount, x.Number)
                : string.Format("{0} ({1})", x.Description.GetSubstring(15), x.Number);
        }

        /// <summary>
        /// The card's balance as its details show it, "12.50 RUB"; empty when the card's balance is not shown.
        /// </summary>
        public static string GetAmount(this TalvoTorWebModelsCardsCard x)
        {
            return x.ShowAmount ? string.Format("{0} {1}", x.Amount.Format(), x.Currency) : string.Empty;
        }
    }
}

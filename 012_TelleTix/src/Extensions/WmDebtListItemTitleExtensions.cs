using IO.Swagger.Model;
using Xamarin.Forms;

namespace TelleTix.Extensions
{
    /// <summary>
    /// Second lines of the loan and loan payment rows.
    /// </summary>
    public static class WmDebtListItemTitleExtensions
    {
        /// <summary>
        /// What is left to pay off on a loan, titled, with the loan's currency.
        /// </summary>
        public static FormattedString GetCorrListItemWithTypeTitle(this TalvoTorWebModelsWmDebtCredit x)
        {
            var currency = string.IsNullOrEmpty(x.Currency) ? x.PurseRet.GetCurrency() : x.Currency;
            return new FormattedString
            {
                Spans =
                {
                    new Span { Text = $"{Resx.SR.WmDebt_Credit_AmountRestToReturn}: " },
                    new Span { Text = $"{x.AmountRestToReturn:0.00} {currency}", FontFamily = TelleTixFonts.FontFamilyBold }
                }
            };
        }

        /// <summary>
        /// A loan payment: its amount in the paying purse's currency and its date (the transaction
        /// id goes on the details line).
        /// </summary>
        public static FormattedString GetCorrEventTitleWithoutIDWithDate(this TalvoTorWebModelsWmDebtCreditPayment x)
        {
            return new FormattedString
            {
                Spans =
                {
                    new Span
                    {
                        Text = $"{x.Amount:0.00} {x.SrcPurse.GetCurrency()}",
                        FontSize = GuiHelper.Styling.ListItemTitleFontSize,
                        FontFamily = TelleTixFonts.FontFamilyBold
                    },
                    new Span { Text = $" {x.Date.ToLocalTime():dd.MM.yyyy}" }
                }
            };
        }
    }
}

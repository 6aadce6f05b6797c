using App.Utils.Extensions;
using IO.Swagger.Model;
using TelleTix.Core.Extensions;
using Xamarin.Forms;

namespace TelleTix.Extensions
{
    public static class TalvoTorWebModelsTelsaNexQueryModelExtensions
    {
        /// <summary>
        /// An offer's row title: its rate in the tool's direction, bold, then what the rate is of,
        /// "1.2345 WMZ per WME".
        /// </summary>
        public static FormattedString GetFormattedRateWithDescription(this TalvoTorWebModelsTelsaNexQueryModel p, TalvoTorWebModelsTelsaNexExchangeTypeModel tool)
        {
            return new FormattedString
            {
                Spans =
                {
                    new Span { Text = p.GetMainRate(tool.RateType).FormatDecimal(), FontAttributes = FontAttributes.Bold },
                    new Span { Text = " " + tool.GetRateHint() }
                }
            };
        }

        /// <summary>
        /// An amount of the tool's in purse type, "100 WMZ".
        /// </summary>
        public static FormattedString GetFormattedAmountWithName(this TalvoTorWebModelsTelsaNexQueryModel p, TalvoTorWebModelsTelsaNexExchangeTypeModel tool, decimal amount)
        {
            return new FormattedString { Spans = { new Span { Text = amount.FormatDecimal() + " " + tool.GetInName() } } };
        }
    }
}

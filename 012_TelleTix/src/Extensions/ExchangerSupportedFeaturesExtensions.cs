using IO.Swagger.Model;
using TalvoTor.Api.Core.TelsaNex;

namespace TelleTix.Extensions
{
    public static class ExchangerSupportedFeaturesExtensions
    {
        /// <summary>
        /// Whether the exchange direction has every bit of feature among its supported features.
        /// </summary>
        public static bool SupportsFeature(this TalvoTorWebModelsTelsaNexExchangeTypeModel x, ExchangerSupportedFeatures feature)
        {
            return ((ExchangerSupportedFeatures)x.SupportedFeatures).HasFlag(feature);
        }

        public static bool SupportsFeature(this TalvoTorWebModelsTelsaNexMyQueryModel x, ExchangerSupportedFeatures feature)
        {
            return ((ExchangerSupportedFeatures)x.SupportedFeatures).HasFlag(feature);
        }
    }
}

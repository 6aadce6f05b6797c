/*
 * Extension helpers for the exchange models. They build "WM"-prefixed pair names and choose the
 * main rate by rate type. They convert between pay and receive amounts, truncating to cents, and
 * look up localized state texts with the raw state as a fallback. RateType 1 decides which purse a
 * rate is quoted in, and that choice drives the amount conversions, the rate hint and
 * GetMainRateType alike.
 */
using System;
using System.Text;
using IO.Swagger.Model;
using TelleTix.Core.Model;

namespace TelleTix.Core.Extensions
{
    public static class TalvoTorWebModelsTelsaNexExchangeTypeModelExtensions
    {
        public static string GetName(this TalvoTorWebModelsTelsaNexExchangeTypeModel p)
        {
            // Yields something like "WMX ⇆ WMY", with the input purse type first.
            // GetCounterToolName gives the reverse order for the opposite side.
            return p.GetInName() + " ⇆ " + p.GetOutName();
        }

        public static string GetCounterToolName(this TalvoTorWebModelsTelsaNexExchangeTypeModel p)
        {
            return p.GetOutName() + " ⇆ " + p.GetInName();
        }

        public static string GetInName(this TalvoTorWebModelsTelsaNexExchangeTypeModel p)
        {
            return "WM" + p.InPurseType;
        }

        public static string GetOutName(this TalvoTorWebModelsTelsaNexExchangeTypeModel p)
        {
            return "WM" + p.OutPurseType;
        }

        public static decimal GetMainRate(this TalvoTorWebModelsTelsaNexQueryModel p, int ratetype)
        {
            return GetMainRate(ratetype, p.InOutRate, p.OutInRate);
        }

        public static decimal GetPayAmount(this TalvoTorWebModelsTelsaNexExchangeTypeModel tool, decimal rate,
            decimal receiveAmount)
        {
            // RateType 1 multiplies and any other value divides; GetReceiveAmount does the
            // opposite. For example, rate 0.5 and amount 100 with RateType 1 give 50.00. A zero
            // rate makes the dividing branch throw DivideByZeroException.
            return Floor(tool.RateType == 1 ? receiveAmount*rate : receiveAmount/rate);
        }

        public static decimal GetReceiveAmount(this TalvoTorWebModelsTelsaNexExchangeTypeModel tool, decimal rate,
            decimal receiveAmount)
        {
            return Floor(tool.RateType == 1 ? receiveAmount/rate : receiveAmount*rate);
        }

        private static decimal Floor(decimal a)
        {
            // Truncates to two decimals toward negative infinity: 12.3456 becomes 12.34, and
            // -1.234 becomes -1.24.
            return Math.Floor(a*100m)/100m;
        }

        public static bool CanDelete(this TalvoTorWebModelsTelsaNexMyQueryModel p)
        {
            // Only an offer in state NUMBER_1 may be deleted; every other state returns false.
            return p.State == TalvoTorWebModelsTelsaNexMyQueryModel.StateEnum.NUMBER_1;
        }

        public static string GetStateDescription(this TalvoTorWebModelsTelsaNexMyQueryModel p)
        {
            var stateKey = p.State;
            // The resource key is built from the enum's name. A missing resource falls back to
            // that name, so the result is never null.
            return Resx.SR.ResourceManager.GetString($"TelsaNex_MyOffer_State_{stateKey}", Resx.SR.Culture) ??
                   stateKey.ToString();
        }

        public static string GetStateDescription(this TalvoTorWebModelsTelsaNexCounterQueryModel p)
        {
            var stateKey = p.State;
            return Resx.SR.ResourceManager.GetString($"TelsaNex_CounterQueryState_State_{stateKey}", Resx.SR.Culture) ??
                   stateKey.ToString();
        }

        public static string GetStateDescription(this TalvoTorWebModelsTelsaNexMyCounterQueryModel p)
        {
            var stateKey = p.State;
            return Resx.SR.ResourceManager.GetString($"TelsaNex_MyCounterQuery_State_{stateKey}", Resx.SR.Culture) ??
                   stateKey.ToString();
        }

        public static string GetRateHint(this TalvoTorWebModelsTelsaNexExchangeTypeModel tool)
        {
            // RateType 1 puts the input purse first in the hint and otherwise the output purse,
            // mirroring the direction used in GetPayAmount.
            var sIn = tool.RateType == 1 ? tool.InPurseType : tool.OutPurseType;
            var sOut = tool.RateType == 1 ? tool.OutPurseType : tool.InPurseType;
            return string.Format(Resx.SR.TelsaNex_Create_ReceiveAmount_HintSuffixFormat, sIn, sOut);
        }

        public static decimal GetMainRate(this TalvoTorWebModelsTelsaNexMyQueryModel p, int ratetype)
        {
            return GetMainRate(ratetype, p.InOutRate, p.OutInRate);
        }

        public static decimal GetMainRate(this TalvoTorWebModelsTelsaNexCounterQueryModel p, int ratetype)
        {
            return GetMainRate(ratetype, p.InOutRate, p.OutInRate);
        }

        public static decimal GetMainRate(this TalvoTorWebModelsTelsaNexMyCounterQueryModel p, int ratetype)
        {
            return GetMainRate(ratetype, p.InOutRate, p.OutInRate);
        }

        public static int GetMainRateType(this TalvoTorWebModelsTelsaNexExchangeTypeModel p)
        {
            // Maps RateType 1 to 0 and any other value to 1. Passed to GetMainRate, a RateType 1
            // tool therefore selects OutInRate.
            return p.RateType == 1 ? 0 : 1;
        }

        public static decimal GetInAmount(this TalvoTorWebModelsTelsaNexMyQueryModel p)
        {
            // Falls back to the exchanged amount when AmountIn is zero; GetOutAmount does the same
            // for the output side.
            if (p.AmountIn != 0)
                return p.AmountIn;
            return p.ExchangedAmountIn;
        }

        public static decimal GetOutAmount(this TalvoTorWebModelsTelsaNexMyQueryModel p)
        {
            if (p.AmountOut != 0)
                return p.AmountOut;
            return p.ExchangedAmountOut;
        }

        private static decimal GetMainRate(int ratetype, decimal inout, decimal outin)
        {
            // Only ratetype 1 selects InOutRate; any other value selects OutInRate.
            return ratetype == 1 ? inout : outin;
        }
    }
}

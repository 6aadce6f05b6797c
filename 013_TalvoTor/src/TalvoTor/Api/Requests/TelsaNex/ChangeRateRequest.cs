/*
 * Changes the rate of a TelsaNex query. Rate, rate type and new buy amount go in a body model,
 * while Id and Src are sent separately. It is not marked retriable.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.TelsaNex
{
    public class ChangeRateRequest : ApiRequestContext<ITelsaNexApi>
    {
        public int Id { get; set; }        
        public int RateType { get; set; }
        public decimal Rate { get; set; }
        public int Src { get; set; }
        public decimal NewBuyAmount { get; set; }

        public ChangeRateRequest(int id, int rateType, decimal rate, decimal newbuyamount, int src)
        {
            Id = id;
            RateType = rateType;
            Rate = rate;
            Src = src;
            NewBuyAmount = newbuyamount;
        }

        public override Task ExecuteImpl(ITelsaNexApi api)
        {
            // The model constructor takes Rate, RateType and NewBuyAmount in that order, which
            // differs from this class's constructor order.
            var m = new TalvoTorWebModelsTelsaNexChangeRateModel(Rate, RateType, NewBuyAmount);
            // Src goes last in the call, after the model.
            return api.TelsaNexChangeRateAsync(Id, m, Src);
        }
    }
}

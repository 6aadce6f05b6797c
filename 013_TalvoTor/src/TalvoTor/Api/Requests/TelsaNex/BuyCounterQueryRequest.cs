/*
 * Sends a TelsaNex buy-counter-query call for one query and counter, with a stamp value. It is not
 * marked retriable.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.TelsaNex
{
    public class BuyCounterQueryRequest : ApiRequestContext<ITelsaNexApi>
    {
        public int Id { get; set; }        
        public int CounterId { get; set; }
        public int Stamp { get; set; }

        public BuyCounterQueryRequest(int id, int counterId, int stamp)
        {
            Id = id;
            CounterId = counterId;
            Stamp = stamp;
        }

        public override Task ExecuteImpl(ITelsaNexApi api)
        {
            // A fresh body model is built from Stamp on each execution, so a Stamp changed after
            // construction is still used.
            var m = new TalvoTorWebModelsTelsaNexBuyCounterQueryModel(Stamp);
            // Id and CounterId go as separate arguments and the stamp travels in the model.
            return api.TelsaNexBuyCounterQueryAsync(Id, CounterId, m);
        }
    }
}

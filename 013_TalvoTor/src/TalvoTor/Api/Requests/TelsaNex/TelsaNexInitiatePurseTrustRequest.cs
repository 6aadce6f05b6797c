using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.TelsaNex
{
    /// <summary>
    /// First step of setting up purse trust; the returned result leads to
    /// TelsaNexCompletePurseTrustRequest. Note Src comes before Model in this call.
    /// </summary>
    public class TelsaNexInitiatePurseTrustRequest
        : ApiRequestContext<TalvoTorWebModelsTelsaNexInitiatePurseTrustResult, ITelsaNexApi>
    {
        public TalvoTorWebModelsTelsaNexInitiatePurseTrustModel Model { get; set; }

        public int Src { get; set; }

        public TelsaNexInitiatePurseTrustRequest(int src, TalvoTorWebModelsTelsaNexInitiatePurseTrustModel model)
        {
            Src = src;
            Model = model;
        }

        public override Task<TalvoTorWebModelsTelsaNexInitiatePurseTrustResult>
            Execute(ITelsaNexApi api) =>
            api.TelsaNexInitiatePurseTrustAsync(Src, Model);
    }
}

/*
 * Splits a TelsaNex query identified by Id using a split model. It is not marked retriable.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.TelsaNex
{
    public class SplitRequest : ApiRequestContext<ITelsaNexApi>
    {
        public int Id { get; set; }
        public TalvoTorWebModelsTelsaNexSplitModel Model { get; set; }

        public SplitRequest(int id, TalvoTorWebModelsTelsaNexSplitModel model)
        {
            Id = id;
            Model = model;
        }

        /// <summary>
        /// Returns no result. Model is forwarded unchanged.
        /// </summary>
        public override Task ExecuteImpl(ITelsaNexApi api) =>
            api.TelsaNexSplitAsync(Id, Model);
    }
}

/*
 * Deletes a TelsaNex query identified by Id, passing Src along with it. It is not marked
 * retriable.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;

namespace TalvoTor.Api.Requests.TelsaNex
{
    public class DeleteQueryRequest : ApiRequestContext<ITelsaNexApi>
    {
        public int Id { get; set; }
        public int Src { get; set; }

        public DeleteQueryRequest(int id, int src)
        {
            Id = id;
            Src = src;
        }

        /// <summary>
        /// Returns no result and only completes or fails.
        /// </summary>
        public override Task ExecuteImpl(ITelsaNexApi api) =>
            api.TelsaNexDeleteAsync(Id, Src);
    }
}

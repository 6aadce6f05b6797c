/*
 * Defines two purse requests over IPursesApi. ChangePurseRequest renames a purse by its id,
 * wrapping the name in a save model when the call is made. GetPursesRequest lists all purses and
 * is marked retriable.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace Api.Core.Requests
{
    public class ChangePurseRequest : ApiRequestContext<IPursesApi>
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public ChangePurseRequest(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public override Task ExecuteImpl(IPursesApi api)
        {
            // The save model is built on each Execute, so a change to Name after construction
            // still takes effect.
            return api.PursesPutAsync(Id, new TalvoTorWebModelsPursesSaveModel(Name));
        }
    }

    public class GetPursesRequest : ApiRequestContext<List<TalvoTorWebModelsPursesPurse>, IPursesApi>, IRetriableRequest
    {
        public override Task<List<TalvoTorWebModelsPursesPurse>> Execute(IPursesApi api)
        {
            return api.PursesGetAsync();
        }
    }
}

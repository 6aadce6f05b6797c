/*
 * Caches the full Telepay contractor list for a user and looks contractors up in it by id. A
 * separate call fetches one contractor straight from the API.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using App.Core.Model;
using IO.Swagger.Model;
using Api.Core;
using TelleTix.Core.Caching;
using TalvoTor.Api.Requests.Telepay;

namespace TelleTix.Core.Model
{
    public class TelepayContractorsDataSource : CacheableListDataSource<TalvoTor.Api.Core.Telepay.Contractor>
    {
        private readonly QuaritroUserModel _user;

        public TelepayContractorsDataSource(IAsyncCache cache, QuaritroUserModel user)
            : base(cache, user, (m, mode) => m.Execute(new GetTelepayFrontendContractorsRequest(), false),
                LoadableData.DayValidity, true)
        {
            _user = user;
        }

        public async Task<TalvoTor.Api.Core.Telepay.Contractor> GetContractor(int id, ApiRequestMode mode)
        {
            await Load(mode).ConfigureAwait(false);

            // Returns null when no contractor in the loaded list has this id.
            return Items.FirstOrDefault(x => x.Id == id);
        }

        public Task<TalvoTor.Api.Core.Telepay.Contractor> GetNotCachedContractor(int id)
        {
            // Bypasses the list cache and sends a new request on every call.
            return _user.Execute(new GetTelepayContractorRequest(id), false);
        }
    }
}

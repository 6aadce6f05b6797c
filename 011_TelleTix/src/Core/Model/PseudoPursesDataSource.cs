/*
 * Keeps a cached list of pseudo purses for one user and wraps the calls that change it. Lookups
 * load the list through the base class first. Every mutating call sends its request through the
 * user model and then invalidates the cache, so the next load fetches fresh data.
 */
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using App.Core;
using App.Core.Model;
using IO.Swagger.Model;
using TelleTix.Core.Caching;
using TalvoTor.Api.Requests;
using TalvoTor.Api.Requests.Purses;

namespace TelleTix.Core.Model
{
    public class PseudoPursesDataSource : CacheableListDataSource<TalvoTorWebModelsPursesPseudoPurse>
    {
        public PseudoPursesDataSource(IAsyncCache cache, QuaritroUserModel user)
            : base(cache, user, (m, mode) => m.Execute(new GetPseudoPursesRequest(), false))
        {
        }

        public async Task<TalvoTorWebModelsPursesPseudoPurse> GetPurse(int system, string name,
            ApiRequestMode mode = ApiRequestMode.Default)
        {
            await Load(mode).ConfigureAwait(false);

            // Both the name and the system id must match, and the result is null when the loaded
            // list has no such purse.
            return Items.FirstOrDefault(x => x.PurseName == name && x.SystemId == system);
        }

        public async Task<TalvoTorWebModelsPseudoPurseCreateResult> Create(TalvoTorWebModelsPursesCreatePseudoPurseModel model)
        {
            var result = await User.Execute(new CreatePseudoPurseRequest(model), false).ConfigureAwait(false);

            // This runs only after the request completes, so if Execute throws, the cache is left
            // as it was.
            InvalidateCache();

            return result;
        }

        public async Task<TalvoTorWebModelsPseudoPurseCreateResult> Confirm(
            TalvoTorWebModelsPursesConfirmModel model)
        {
            var result = await User.Execute(new ConfirmPseudoPurseRequest(model), false).ConfigureAwait(false);

            InvalidateCache();

            return result;
        }

        public async Task EpiToWmp(TalvoTorWebModelsEpiToWmpEpiToWmpModel model)
        {
            await User.Execute(new TalvoTor.Api.Requests.EpiToWmp.TopupRequest(model), false).ConfigureAwait(false);
            UpdateTimes.SetTime(12);

            InvalidateCache();
        }

        public async Task Delete(int systemId, string name)
        {
            await User.Execute(new DeletePseudoPurseRequest(systemId, name), false).ConfigureAwait(false);
            InvalidateCache();
        }

        /// <summary>
        /// Stamps the shared common-purses update key before clearing this list, so every mutation
        /// above also touches that shared key.
        /// </summary>
        public override void InvalidateCache()
        {
            UpdateTimes.SetTime(UpdateTimes.CommonPursesUpdateKey);
            base.InvalidateCache();
        }
    }
}

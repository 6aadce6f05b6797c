/*
 * Keeps a cached list of payment templates for the user. Delete, Create and Edit each send their
 * request and then invalidate the list, so the next load fetches it again. InvalidateCache is
 * overridden so that every invalidation, including one from outside, also stamps the
 * TelepayTemplates update time. If a request throws, the cache is left as it was.
 */
using System.Threading.Tasks;
using Api.Core;
using App.Core.Model;
using IO.Swagger.Model;
using TelleTix.Core.Caching;
using TalvoTor.Api;
using TalvoTor.Api.Requests.Telepay;

namespace TelleTix.Core.Model
{
    public class TelepayTemplatesDataSource: CacheableListDataSource<TalvoTorWebModelsTelepayPaymentTemplate>
    {
        /// <summary>
        /// The loader passes false to Execute whatever the request mode.
        /// </summary>
        public TelepayTemplatesDataSource(IAsyncCache cache, QuaritroUserModel user) : base(cache, user,
            (a, m) => a.Execute(new GetTelepayTemplatesRequest(), false))
        {
        }
        
        public async Task Delete(long id)
        {
            await User.Execute(new DeleteTemplateRequest(id), false).ConfigureAwait(false);
            InvalidateCache();
        }
        
        public async Task Create(int contractorId, TalvoTorWebModelsTelepayCreateTemplateModel model)
        {
            await User.Execute(new CreateTemplateRequest(contractorId, model), false).ConfigureAwait(false);
            InvalidateCache();
        }
        
        public async Task Edit(long id, TalvoTorWebModelsTelepayEditTemplateModel model)
        {
            await User.Execute(new EditTemplateRequest(id, model), false).ConfigureAwait(false);
            InvalidateCache();
        }
        /// <summary>
        /// The time is stamped before the base invalidation runs.
        /// </summary>
        public override void InvalidateCache()
        {
            UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.TelepayTemplates);
            base.InvalidateCache();
        }
    }
}

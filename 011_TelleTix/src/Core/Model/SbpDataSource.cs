/*
 * Holds one user's cached QR top-up limits and hands out a default-bank source for each phone from
 * a DataSourceBag.
 */
using App.Core.Model;
using IO.Swagger.Model;
using Api.Core;
using TelleTix.Core.Caching;
using TalvoTor.Api.Requests.Sbp;
using TalvoTor.Api.Requests.TopupFromCard;

namespace TelleTix.Core.Model
{
    public class SbpDataSource
    {
        private readonly QuaritroUserModel _user;
        private readonly DataSourceBag _dsBag;

        public CacheableListDataSource<TalvoTorWebModelsSbpSbpTopupLimit> QrTopupLimits { get; }

        public CacheableItemDataSource<TalvoTorWebModelsSbpBankModel> GetDefaultBank(string phone)
        {
            // The phone string is part of the key, so each phone number uses its own key.
            return _dsBag.GetItemDs($"GetDefaultBank_{phone}",
                (m, mode) => m.Execute(new GetDefaultBankRequest(phone), false));
        }

        public SbpDataSource(QuaritroUserModel user, IAsyncCache userCache, IAsyncCache commonCache)
        {
            _user = user;
            _dsBag = new DataSourceBag(userCache, user);

            // Built eagerly in the constructor, unlike the Lazy sources, and given only the cache,
            // the user and the loader, with no validity argument.
            QrTopupLimits = new CacheableListDataSource<TalvoTorWebModelsSbpSbpTopupLimit>(userCache, user,
                (m, mode) => m.Execute(new TalvoTor.Api.Requests.Sbp.GetQrTopupLimitsRequest(), false));
        }
    }
}

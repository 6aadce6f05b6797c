/*
 * Serves the purse list fetched by GetPursesRequest as a cached list data source. Per-purse cached
 * sources for top-up addresses and stored withdraw addresses are kept in a DataSourceBag and keyed
 * by purse name. Lookups load the list and search it in memory. Each mutating call executes its
 * request through the user and then invalidates the affected cache, so the next read refetches.
 * Getting a top-up address can create one and then poll until the server fills it in.
 */
using System.Linq;
using System.Threading.Tasks;
using TelleTix.Core.Caching;
using IO.Swagger.Model;
using Api.Core;
using App.Core.Model;
using IO.Swagger.Api;
using Api.Core.Requests;
using TalvoTor.Api.Requests.PurseTopupAddress;
using TalvoTor.Api.Requests.CryptoWithdraw;
using TalvoTor.Api.Requests.Purses;
using System;

namespace TelleTix.Core.Model
{
    public class WmPursesDataSource : CacheableListDataSource<TalvoTorWebModelsPursesPurse>
    {
        /// <summary>
        /// Built from the same cache and user as the list, so the sub-sources share its storage.
        /// </summary>
        readonly DataSourceBag _dsBag;

        public WmPursesDataSource(IAsyncCache cache, QuaritroUserModel user)
            : base(cache, user, (a,m) => a.Execute(new GetPursesRequest(), false))
        {
            _dsBag = new DataSourceBag(cache, user);
        }

        CacheableItemDataSource<TalvoTorWebModelsPurseTopupAddressPurseTopupAddress> GetTopupAddressDs(string name)
        {
            // The key carries the name, e.g. purse "X" uses "GetTopupAddress_X", so each purse
            // gets its own cached address.
            return _dsBag.GetItemDs("GetTopupAddress_" + name, (a, m) => a.Execute(new GetPurseTopupAddressRequest(name), false));
        }

        public CacheableListDataSource<TalvoTorWebModelsCryptoWithdrawStoredWithdrawAddressModel> StoredWithdrawAddresses(string purse)
        {
            return _dsBag.GetListDs("GetStoredWithdrawAddresses_" + purse,
                (a, m) => a.Execute(new GetStoredWithdrawAddressesRequest(purse), false));
        }

        public async Task<TalvoTorWebModelsPursesPurse> GetPurse(string name, ApiRequestMode mode = ApiRequestMode.CacheElseWeb)
        {
            await this.Load(mode).ConfigureAwait(false);

            // Returns null when no loaded purse has that name.
            return this.Items.FirstOrDefault(x => x.PurseName == name);
        }

        public async Task<TalvoTorWebModelsPursesPurse> GetPurse(int id, ApiRequestMode mode = ApiRequestMode.CacheElseWeb)
        {
            await this.Load(mode).ConfigureAwait(false);

            return this.Items.FirstOrDefault(x => x.Id== id);
        }

        public async Task<TalvoTorWebModelsPurseTopupAddressPurseTopupAddress> GetTopupAddress(string name, ApiRequestMode mode = ApiRequestMode.CacheElseWeb)
        {
            var ds = GetTopupAddressDs(name);

            var res = await ds.Get(mode).ConfigureAwait(false);

            // An empty or still-requested address is returned as is, but its cache is dropped so
            // the next call reaches the web instead of reusing the incomplete value.
            if (string.IsNullOrEmpty(res.Address) || res.AddressRequested)
            {
                ds.InvalidateCache();
            }

            return res;
        }

        public async Task<TalvoTorWebModelsPurseTopupAddressPurseTopupAddress> GetOrCreateTopupAddress(string name, ApiRequestMode mode = ApiRequestMode.CacheElseWeb)
        {
            var res = await GetTopupAddress(name, mode).ConfigureAwait(false);

            // Creation happens only when no address exists and none has been requested yet; an
            // already requested one goes straight to waiting.
            if (string.IsNullOrEmpty(res.Address) && !res.AddressRequested)
            {
                res = await CreateTopupAddress(name).ConfigureAwait(false);
            }

            if (string.IsNullOrEmpty(res.Address) || res.AddressRequested)
            {
                // A freshly created address may still be empty, so it is polled like a requested
                // one.
                res = await WaitForAddress(name).ConfigureAwait(false);
            }

            return res;
        }

        /// <summary>
        /// Makes at most 10 attempts one second apart. Each attempt goes through GetTopupAddress,
        /// whose invalidation of incomplete results makes CacheElseWeb hit the web. Returns the
        /// last result even if its address is still empty.
        /// </summary>
        async Task<TalvoTorWebModelsPurseTopupAddressPurseTopupAddress> WaitForAddress(string name)
        {
            var counter = 0;

            TalvoTorWebModelsPurseTopupAddressPurseTopupAddress data = null;

            while (counter < 10)
            {
                await Task.Delay(1000).ConfigureAwait(true);

                data = await GetTopupAddress(name, ApiRequestMode.CacheElseWeb).ConfigureAwait(false);

                if (!string.IsNullOrEmpty(data.Address))
                {
                    break;
                }

                counter++;
            }

            return data;
        }

        async Task<TalvoTorWebModelsPurseTopupAddressPurseTopupAddress> CreateTopupAddress(string name)
        {
            var r = await this.User.Execute(new CreatePurseTopupAddressRequest(name), false).ConfigureAwait(false);

            // Dropped so that the following read fetches the newly created address rather than the
            // old cached one.
            GetTopupAddressDs(name).InvalidateCache();

            return r;
        }

        public async Task<TalvoTorWebModelsCryptoWithdrawWithdrawOptionsModel> GetWithdrawOptions(string purse, TalvoTorWebModelsCryptoWithdrawGetWithdrawOptionsModel model)
        {
            return await this.User.Execute(new GetWithdrawOptionsRequest(purse, model), false)
                .ConfigureAwait(false);
        }

        public async Task<TalvoTorWebModelsCryptoWithdrawWithdrawInitiateResult> InitiateWithdraw(
            string purse,
            string address,
            TalvoTorWebModelsCryptoWithdrawWithdrawModel model)
        {
            var r = await this.User.Execute(new InitWithdrawRequest(purse, address, model), false).ConfigureAwait(false);

            // The stored-address list is refreshed only when the withdrawal carries an
            // AddressName; otherwise its cache is kept.
            if (!string.IsNullOrEmpty(model.AddressName))
            {
                StoredWithdrawAddresses(purse).InvalidateCache();        
            }

            return r;
        }

        public async Task<int> Create(TalvoTorWebModelsPursesCreateModel model)
        {
            var r = await this.User.Execute(new CreatePurseRequest(model), false)
                .ConfigureAwait(false);

            InvalidateCache();

            return r;
        }

        public async Task Delete(int id)
        {
            await this.User.Execute(new DeletePurseRequest(id), false)
                .ConfigureAwait(false);

            InvalidateCache();
        }

        public async Task Change(int id, string name)
        {
            await this.User.Execute(new ChangePurseRequest(id, name), false)
                .ConfigureAwait(false);

            // Change also stamps the Purses update time, and InvalidateCache then stamps Recent.
            UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.Purses);

            InvalidateCache();
        }

        public override void InvalidateCache()
        {
            // Every invalidation of the purse list, including those from Create, Delete and
            // Change, records the Recent update time before the base cache is cleared.
            UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.Recent);

            base.InvalidateCache();
        }
    }
}

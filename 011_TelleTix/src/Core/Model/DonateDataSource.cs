/*
 * Keeps the user's list of donate links cached, plus a separately cached link-options item, and
 * runs the rest of the donate calls straight against the server through `User.Execute`. Delete,
 * Create and Edit each call the server first and then `InvalidateCache`, so the cached list is
 * reloaded on its next read. Single links, payment methods and stickers are fetched fresh on every
 * call and are never cached here.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core;
using App.Core.Model;
using IO.Swagger.Model;
using TelleTix.Core.Caching;
using TalvoTor.Api.Requests.Donate;

namespace TelleTix.Core.Model
{
    public class DonateDataSource : CacheableListDataSource<TalvoTorWebModelsWmDonateLinkModel>
    {
        public CacheableItemDataSource<TalvoTorWebModelsWmDonateLinkOptionsModel> LinkOptions { get; }

        public DonateDataSource(IAsyncCache cache, QuaritroUserModel user) : base(cache, user,
            (a, m) => a.Execute(new GetLinksRequest()), LoadableData.ListValidity, true) {
            // Link options are cached separately, under one entry for every language.
            LinkOptions = new CacheableItemDataSource<TalvoTorWebModelsWmDonateLinkOptionsModel>(cache, user,
                (a, m) => a.Execute(new GetLinkOptionsRequest()), validity: LoadableData.ListValidity,
                isCultureDependent: false);
        }

        /// <summary>
        /// Not cached: each call sends a new payment-methods request.
        /// </summary>
        public async Task<List<TalvoTorWebModelsWmDonatePaymentMethodModel>> GetPaymentMethods() {
            return await User.Execute(new GetPaymentMethodsRequest()).ConfigureAwait(false);
        }

        public async Task Delete(Guid id) {
            // If the request throws, the exception leaves the method before `InvalidateCache`, so
            // the cached list is only dropped after a successful delete.
            await User.Execute(new DeleteLinkRequest(id)).ConfigureAwait(false);
            InvalidateCache();
        }

        public async Task<TalvoTorWebModelsWmDonateLinkDetailsModel> GetLink(Guid id) {
            return await User.Execute(new GetLinkRequest(id)).ConfigureAwait(false);
        }

        public async Task<TalvoTorWebModelsWmDonateCreateStickerResult> CreateSticker(Guid id) {
            return await User.Execute(new CreateStickerRequest(id)).ConfigureAwait(false);
        }

        public async Task<Guid> Create(TalvoTorWebModelsWmDonateCreateLinkModel m) {
            // The new id is returned only after the list cache has been invalidated, so a caller
            // that reloads the list right away sees the new link.
            Guid id = await User.Execute(new CreateLinkRequest(m)).ConfigureAwait(false);
            InvalidateCache();
            return id;
        }

        public async Task<TalvoTorWebModelsWmDonateEditLinkResult> Edit(Guid id,
            TalvoTorWebModelsWmDonateEditLinkModel m) {
            var result = await User.Execute(new EditLinkRequest(id, m)).ConfigureAwait(false);
            InvalidateCache();
            return result;
        }

        /// <summary>
        /// Every mutation here goes through this override, which sets update time 950 before the
        /// base class drops the cached list.
        /// </summary>
        public override void InvalidateCache() {
            UpdateTimes.SetTime(950);
            base.InvalidateCache();
        }
    }
}

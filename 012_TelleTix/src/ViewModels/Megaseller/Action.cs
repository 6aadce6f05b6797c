using IO.Swagger.Api;
using System;
using System.Threading.Tasks;
using TelleTix.Core;
using TelleTix.Core.Ioc;
using TelleTix.Core.Model;
using TelleTix.Core.Mvvm;
using TelleTix.Pages;
using Resx;
using TelleTix.Views;
using App.Core;
using App.Core.Model;
using App.Utils;
using App.Utils.Extensions;
using Api.Core;
using TelleTix.Core.Dialogs;
using App.Core.DevicePlatform;
using Xamarin.Forms;
using System.Reactive.Linq;
using TelleTix.Extensions;
using TelleTix.Core.Settings;
using TelleTix.ViewModels;

namespace TelleTix.ViewModels.Megaseller
{
    [RegisterViewAttribite(typeof(DetailsListPage<TelleTixDetailsListPageCellTemplateSelector>))]
    public class Action : DetailsViewModelBase
    {
        readonly QuaritroUserModel _user;
        readonly QuaritroClientSettings _sett;

        public IO.Swagger.Model.TalvoTorWebModelsMegasellerCampaignModel Item { get; set; }

        public int ItemId { get; set; }

        public Action(QuaritroUserModel user, QuaritroClientSettings sett)
        {
            _user = user;
            _sett = sett;
            Title = SR.Megaseller_Action_Title;
        }

        /// <summary>
        /// Loads the campaign by ItemId through the item cache and builds the reserve command; the
        /// fetch is skipped only if the cache already holds that id.
        /// </summary>
        protected override async Task LoadData(ApiRequestMode mode)
        {
            var cache = new CacheableItemDataSource<IO.Swagger.Model.TalvoTorWebModelsMegasellerCampaignModel>();

            var item = await cache.GetItemCachedAsync(ItemId, (a, t) => _user.Megaseller.GetCampaign(a)).ConfigureAwait(true);

            Item = item;

            // Local flag read by the command's can-execute; it lives only as long as the closure,
            // so each load gets its own guard.
            bool _isReserving = false;
            // Declared before assignment so the lambda can refer to rc and refresh its own enabled
            // state.
            TelleTix.Core.ApiCallCommand rc = null;
            rc = new TelleTix.Core.ApiCallCommand(async () =>
            {
                try
                {
                    _isReserving = true;
                    // Disables the command while Reserve runs, so a second tap cannot send a
                    // second reservation.
                    rc?.ChangeCanExecute();

                    var res = await _user.Megaseller.Reserve(Item.Id).ConfigureAwait(true);
                    // Navigation happens only when the response carries a coupon; otherwise the
                    // screen stays as is.
                    if (res.Coupon != null)
                    {
                        await Navigation.PushAsync<Coupon>((v, p) => v.Item = res.Coupon).ConfigureAwait(true);
                    }
                }
                finally
                {
                    // Reset in finally so the command is re-enabled even when Reserve or
                    // navigation throws.
                    _isReserving = false;
                    rc?.ChangeCanExecute();
                }
            }, x => !_isReserving);
        }

        async void OpenImage()
		{
            await Navigation.PushAsync<ImageViewModel>((vm, p) => 
            {
                vm.Source = Item.GetIconUrl();
                vm.Title = Item.Name;
            }).ConfigureAwait(false);
		}

        void CopyPromocode()
        {
            // Item.Promocode is both copied and shown in the toast, so the toast text always
            // matches the clipboard.
            Resolver.Resolve<IClipboardService>().CopyToClipboard(Item.Promocode);
            UserDialogsHelper.Toast(string.Format(SR.CopiedtoClipboardFormat, Item.Promocode));
        }
    }
}

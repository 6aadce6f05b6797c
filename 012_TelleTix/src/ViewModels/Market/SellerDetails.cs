/*
 * Shows a seller's profile. LoadData fetches the seller for SellerId from the user's market model,
 * rebuilds Fields with one row per filled-in value, and then runs the base load. SellerId has to
 * be set before loading; GoodDetails sets it when its seller link is tapped, and nothing else here
 * changes it.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Api.Core;
using App.Core.Model;
using Rg.Plugins.Popup.Services;
using TelleTix.Core.Model;
using TelleTix.Pages;
using TelleTix.Views;
using TelleTix.Core.Mvvm;
using TelleTix.Controls.Models.DetailsFields;
using Xamarin.CommunityToolkit.Extensions;
using Resx;
using IO.Swagger.Model;
using IO.Swagger.Client;

namespace TelleTix.ViewModels.Market
{    
    [RegisterViewAttribite(typeof(DetailsListPage<TelleTixDetailsListPageCellTemplateSelector>))]
    public class SellerDetails : DetailsViewModelBase
    {
        private readonly QuaritroUserModel _user;
        private TalvoTorWebModelsMarketSellerModel _item;
        
        /// <summary>
        /// Read only in LoadData, as the key for the seller fetch.
        /// </summary>
        public int SellerId { get; set; }

        public SellerDetails(QuaritroUserModel user)
        {
            _user = user;

            Title = SR.Market_SellerDetails_Title;
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            var items = await _user.Market.GetSeller(SellerId).Get(mode).ConfigureAwait(true);
            // A null seller throws an ApiException with code 0, so no rows are built without a
            // seller.
            _item = items ?? throw new ApiException(0, "Item is empty");

            // One row a value the seller gave; a refresh builds them again.
            Fields.Clear();
            AddFieldIfNotEmpty(SR.Market_SellerDetails_Name, _item.Name);
            AddFieldIfNotEmpty(SR.Market_SellerDetails_LongName, _item.LongName);
            // The Wmid, Url, Phone and Email rows pass true as a third argument, while the other
            // rows use the two-argument form.
            AddFieldIfNotEmpty(SR.Market_SellerDetails_Wmid, _item.Wmid, true);
            AddFieldIfNotEmpty(SR.Market_SellerDetails_DateRegistration, _item.DateRegistration);
            AddFieldIfNotEmpty(SR.Market_SellerDetails_Url, _item.Url, true);
            AddFieldIfNotEmpty(SR.Market_SellerDetails_Phone, _item.Phone, true);
            AddFieldIfNotEmpty(SR.Market_SellerDetails_Email, _item.Email, true);
            AddFieldIfNotEmpty(SR.Market_SellerDetails_Skype, _item.Skype);
            AddFieldIfNotEmpty(SR.Market_SellerDetails_Whatsapp, _item.Whatsapp);
            AddFieldIfNotEmpty(SR.Market_SellerDetails_Telegram, _item.Telegram);
            AddFieldIfNotEmpty(SR.Market_SellerDetails_Facebook, _item.Facebook);
            AddFieldIfNotEmpty(SR.Market_SellerDetails_Vkontakte, _item.Vkontakte);

            // Awaited, so base.LoadData has finished when this method returns.
            await base.LoadData(mode).ConfigureAwait(true);
        }               
    }
}

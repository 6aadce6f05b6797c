/*
 * Shows one coupon as a details page and turns coupons into list rows. Coupon.LoadData fetches the
 * coupon unless Item was handed over. It then rebuilds Fields through local handlers that capture
 * Item and its campaign. The header opens the campaign's Action page, passing the campaign object
 * so that page does not fetch it again. An activated coupon shows its discount rows; one that is
 * not activated shows its promocode. A list item opens Coupon by Id, so that page loads the coupon
 * from the server. The list item compares equal on activation state, Id and base equality.
 */
using IO.Swagger.Api;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TelleTix.Controls.Models.DetailsFields;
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
using System.Linq;
using TelleTix.ViewModels.QrCode;
using App.Utils.Extensions;
using Api.Core;
using App.Core.DevicePlatform;
using TelleTix.Core.Dialogs;
using Xamarin.Forms;
using IO.Swagger.Model;
using TelleTix.Core.Settings;
using TelleTix.Extensions;
using TelleTix.ViewModels.Pay;

namespace TelleTix.ViewModels.Megaseller
{
    [RegisterViewAttribite(typeof(DetailsListPage<TelleTixDetailsListPageCellTemplateSelector>))]
    public class Coupon : DetailsViewModelBase
    {
        readonly QuaritroUserModel _user;
        readonly QuaritroClientSettings _sett;
        /// <summary>
        /// The toolbar item and its command are built once in the constructor, so the Contains
        /// check in LoadData can stop a reload from adding a second copy.
        /// </summary>
        readonly ToolbarItem _qrti;
        readonly Command _qr;

        public IO.Swagger.Model.TalvoTorWebModelsMegasellerCouponModel Item { get; set; }
        public int ItemId { get; set; }

        public Coupon(QuaritroUserModel user, QuaritroClientSettings sett)
        {
            _user = user;
            _sett = sett;
            Title = SR.Megaseller_Coupon_Title;

            // Item.Encoded is read when the QR command runs, not when it is created, so the
            // command sees the coupon LoadData loaded.
            _qr = new Command(async () => await Navigation.PushAsync<QrCodeViewModel>((vm, page) =>
            {
                vm.Value = Item.Encoded;
            }).ConfigureAwait(false));

            _qrti = new ToolbarItem
            {
                Text = SR.QrCode_Title,
                IconImageSource = "assets/all/toolbar/toolbar_qrcode.png",
                Command = _qr
            };
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            // A coupon handed over (just reserved) is shown as it is; else it is loaded by ItemId.
            Item ??= await _user.Megaseller.GetCoupon(ItemId).Get(mode).ConfigureAwait(true);
            Fields.Clear();

            var campaign = Item.Campaign;

            async void OpenImage()
            {
                await Navigation.PushAsync<ImageViewModel>((vm, p) =>
                {
                    vm.Source = Item.GetIconUrl();
                    vm.Title = campaign?.Name ?? SR.Megaseller_Coupon_Title;
                }).ConfigureAwait(false);
            }

            async Task OpenCampaign()
            {
                // Setting Action.Item means Action.LoadData keeps this campaign and skips
                // GetCampaign; a null campaign makes it fetch by ItemId instead.
                await Navigation.PushAsync<Action>((v, p) => v.Item = campaign);
            }

            void CopyPromocode()
            {
                Resolver.Resolve<IClipboardService>().CopyToClipboard(Item.Promocode);
                UserDialogsHelper.Toast(string.Format(SR.CopiedtoClipboardFormat, Item.Promocode));
            }

            void OpenPartner()
            {
                Resolver.Resolve<IDevicePlatform>().OpenUri(Item.RedirectUrl);
            }

            var apic = new ApiCallCommand(OpenCampaign);
            // If the coupon has no campaign, the header shows null for both the name and the place
            // name.
            Fields.Add(new ImageField(Item.GetIcon(), campaign?.Name, campaign?.Place?.Name) { NavigateCommand = apic });

            if (Item.Activated)
            {
                // At most two rows are added below, so the capacity of 5 is never reached.
                List<string> rows = new List<string>(5);
                // The lifted comparison is false when campaign is null, so no discount row appears
                // then.
                if (campaign?.Discount > 0)
                    rows.Add(campaign.FormattedDiscount());

                // The accrual row is always added; if campaign is null the tariff is null and
                // string.Format inserts an empty string.
                rows.Add(string.Format(SR.Megaseller_Coupon_AccrualFormat, campaign?.GetLocalizedFormatedDiscountTariff()));
                // Each row is added with a null label, so only its value text appears.
                rows.ForEach(x => Fields.Add(new DetailsField(null, x)));
            }
            else
            {
                var prm = Item.Promocode;
                Fields.Add(new DetailsField(SR.Megaseller_Action_Promocode, prm, true) { NavigateCommand = new Command(CopyPromocode) });
            }
            if (Item.ExpirationDate != null)
                Fields.Add(new DetailsField(SR.Megaseller_Action_CouponValidTill, DateTimeExtensions.DatePrettify(Item.ExpirationDate.Value.ToLocalTime())));

            // The partner button appears only when there is a redirect URL and no extra
            // description; a null campaign counts as having no description.
            if (!string.IsNullOrWhiteSpace(Item.RedirectUrl) && string.IsNullOrWhiteSpace(campaign?.ExtraDescription))
            {
                Fields.Add(new ButtonField(SR.Megaseller_GoToPartner, new Command(OpenPartner)));
            }

            // The coupon's code opens as a QR code from the toolbar.
            if (!string.IsNullOrEmpty(Item.Encoded) && !ToolbarItems.Contains(_qrti))
                ToolbarItems.Add(_qrti);
		}
    }

    public partial class CouponListItem : PayListItem
    {
        string _discount;
        string _validTill;

        public IO.Swagger.Model.TalvoTorWebModelsMegasellerCouponModel Coupon { get; set; }

        public string Discount { get => _discount; set => SetProperty(ref _discount, value); }
        public string ValidTill { get => _validTill; set => SetProperty(ref _validTill, value); }

        protected override Task Navigate()
        {
            // Only the Id is passed, so the Coupon page loads the coupon through GetCoupon instead
            // of reusing this list copy.
            return Navigation.PushAsync<Coupon>((v, page) => v.ItemId = Coupon.Id);
        }

        public CouponListItem(IO.Swagger.Model.TalvoTorWebModelsMegasellerCouponModel x)
        {
            Coupon = x;

            #region suport old fields
            var campaign = x.Campaign;
            Text = campaign?.Name;
            ImagePath = x.GetIcon();
            if (campaign?.Discount > 0)
            {
                // The minus sign is added here, so if FormatDecimal renders 15 as "15", Discount
                // is "-15%".
                Discount = $"-{campaign.Discount.FormatDecimal()}%";
                Details = $"{SR.Megaseller_Action_Discount} {Discount}";
            }
            var st = x.GetStatusImage();
            StatusImage = st?.File;
            if (x.Activated)
            {
                var y = x.ActivationDate?.ToLocalTime().DatePrettify();
                // Trim drops the trailing space left when ActivationDate is null and y
                // interpolates as empty.
                DateText = $"{SR.Megaseller_Coupon_Activated.ToLowerInvariant()} {y}".Trim();
            }
            else
            {
                // The expiration date falls back to the campaign's end date; if both are null,
                // DateText keeps its earlier value.
                var y = (x.ExpirationDate ?? campaign?.DateEnd)?.ToLocalTime().DatePrettify();
                if (y != null)
                {
                    DateText = $"{SR.WmBonus_List_Till} {y}";
                }
            }
            #endregion

            // Search terms are upper-cased with the invariant culture and empty ones are dropped;
            // without a campaign this constructor assigns none.
            if (campaign != null)
                _searchables = new[] { campaign.Name, campaign.MetaDescription, campaign.MetaKeywords, campaign.MetaTitle }
                    .Where(z => !string.IsNullOrEmpty(z))
                    .Select(z => z.ToUpperInvariant()).ToArray();
        }

        public override bool Equals(object obj)
        {
            var pn = obj as CouponListItem;
            return pn != null && Equals(pn);
        }

        /// <summary>
        /// Items match only when both the activation state and the coupon Id agree, and base
        /// equality also holds.
        /// </summary>
        bool Equals(CouponListItem to)
        {
            return Coupon.Activated == to.Coupon.Activated &&
                   Coupon.Id == to.Coupon.Id
                   && base.Equals(to);
        }

        /// <summary>
        /// A constant hash keeps equal items hashing alike, but every item falls into the same
        /// bucket of a hash collection, so lookups rely on Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
    }
}

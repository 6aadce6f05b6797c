/*
 * Shows one market good. LoadData fetches it by GoodId through the user's market model and keeps
 * it for the buy action. It then fills Fields with preview images, the name, a cleaned
 * description, a combined price list and a seller link. The buy action opens Payment with the
 * loaded good, while preview taps and the seller link open further pages. GoodId has to be set
 * before data loads, since it is the only input to the fetch.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Api.Core;
using App.Core.Model;
using TelleTix.Controls.Models.DetailsFields;
using TelleTix.Core.Model;
using TelleTix.Core.Mvvm;
using TelleTix.Pages;
using Xamarin.CommunityToolkit.Extensions;
using TelleTix.Views;
using App.Utils.Extensions;
using TelleTix.Core.Settings;
using Xamarin.Forms;
using Resx;
using IO.Swagger.Model;
using IO.Swagger.Client;

namespace TelleTix.ViewModels.Market
{
    [RegisterViewAttribite(typeof(DetailsListPage<TelleTixDetailsListPageCellTemplateSelector>))]
    public class GoodDetails : DetailsViewModelBase
    {
        private readonly QuaritroUserModel _user;
        private readonly QuaritroClientSettings _sett;
        private TalvoTorWebModelsMarketGoodModel _item;

        /// <summary>
        /// Set by the section list's item navigation before this page loads.
        /// </summary>
        public int GoodId { get; set; }
       
        public GoodDetails(QuaritroUserModel user, QuaritroClientSettings sett)
        {
            _user = user;
            _sett = sett;

            Title = SR.Market_GoodDetails_Title;
            // The command reads _item only when tapped, so the Payment page gets whichever good
            // was loaded last.
            AddMainAction(SR.Market_GoodDetails_Buy, CommonImageHelper.Fab.Ok, new Command(async () =>
            {
                await Navigation.PushAsync<Payment>((vm, p) =>
                {
                    vm.Item = _item;
                }).ConfigureAwait(false);
            }));
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            var items = await _user.Market.GetGood(GoodId).Get(mode);
            // A null answer is turned into a not-found ApiException, so none of the field building
            // below runs without a good.
            _item = items ?? throw new ApiException((int)HttpStatusCode.NotFound, "Item is empty");

            // Screenshots come first, and only when the good has at least one preview.
            if (_item.Previews.Any())
            {
                var prevItems = _item.Previews.Select(ToPreviewItem).ToArray();

                Fields.Add(new ImageCollectionField(prevItems) { Label = SR.Market_GoodDetails_Screenshots });
            }

            Fields.Add(new DetailsField()
            {
                Label = SR.Market_GoodDetails_Name,
                Value = _item.Name
            });
            
            if (!string.IsNullOrWhiteSpace(_item.Comment))
            {
                Fields.Add(new DetailsField()
                {
                    Label = SR.Market_GoodDetails_Description,
                    Value = PrepareText(_item.Comment)
                });
            }

            // Each currency with a positive price adds one line, and starting from null means the
            // first match has no leading newline. For example, BTC 0.5 and ETH 2, with every other
            // price zero, give "0.5 BTC" and then "0.5 BTC\n2 ETH", with numbers formatted by
            // FormatDecimal. If every price is zero or less, text stays null.
            var text = AddPrice(null, _item.PriceBitcoin, "BTC");
            text = AddPrice(text, _item.PriceBlackcoin, "BLK");
            text = AddPrice(text, _item.PriceDash, "DASH");
            text = AddPrice(text, _item.PriceEthereum, "ETH");
            text = AddPrice(text, _item.PriceIfludac, "IFC");
            text = AddPrice(text, _item.PriceKladcoin, "KLC");
            text = AddPrice(text, _item.PriceMatrixcoin, "MRX");
            text = AddPrice(text, _item.PriceNexium, "NXC");
            text = AddPrice(text, _item.PriceRightcoin, "RIGHT");
            text = AddPrice(text, _item.PriceWmbtc, "WMBTC");
            text = AddPrice(text, _item.PriceWmbst, "WMBST");
            text = AddPrice(text, _item.PriceWmusdb, "WMUSDB");
            text = AddPrice(text, _item.PriceWmeurb, "WMEURB");
            text = AddPrice(text, _item.PriceWmrubb, "WMRUBB");
            text = AddPrice(text, _item.PriceWmzwdb, "WMZWDB");
            text = AddPrice(text, _item.PriceWmuahb, "WMUAHB");
            text = AddPrice(text, _item.PriceWmbcbb, "WMBCBB");
            text = AddPrice(text, _item.PriceWmbelb, "WMBELB");
            text = AddPrice(text, _item.PriceWmgbpb, "WMGBPB");
            text = AddPrice(text, _item.PriceWmsamp, "WMSAMP");
            text = AddPrice(text, _item.PriceWmuzsb, "WMUZSB");
            text = AddPrice(text, _item.PriceWmvendist, "WMVendist");
            text = AddPrice(text, _item.PriceWmWLG, "WMWLG");
            text = AddPrice(text, _item.PriceWmWMPOINT, "WMPOINT");
            text = AddPrice(text, _item.PriceWmWMX, "WMX");
            text = AddPrice(text, _item.PriceWmWMZ, "WMZ");

            Fields.Add(new DetailsField()
            {
                Label = SR.Market_GoodDetails_Price,
                Value = text
            });

            // The seller row is added only when the good carries a seller. Its command opens
            // SellerDetails for that seller's Id.
            if (_item.Seller != null)
            {
                Fields.Add(new UriDetailsField(SR.Market_GoodDetails_Seller, _item.Seller.Name, _item.Seller.ProfileUrl)
                {
                    NavigateCommand = new Command(() =>
                    {
                        Navigation.PushAsync<SellerDetails>((vm, p) =>
                        {
                            vm.SellerId = _item.Seller.Id;
                        });
                    })
                });
            }
        }

        /// <summary>
        /// Matches three or more "&lt;br /&gt;" in a row, so long runs of blank lines can be cut
        /// down to two.
        /// </summary>
        private static readonly Regex MultiplespaceCleaner = new Regex("(<br />){3,}", RegexOptions.Compiled);
        private static string PrepareText(string desc)
        {
            // HtmlDecode runs first; the extra &lt;/&gt; replacements then undo text that was
            // encoded twice.
            var result = WebUtility.HtmlDecode(desc).Replace("&lt;", "<").Replace("&gt;", ">");
            // For example, "a<br /><br /><br /><br />b" becomes "a<br /><br />b" here, and then
            // "a\n\nb" after the next step.
            result = MultiplespaceCleaner.Replace(result, "<br /><br />");
            // Remaining line breaks become newlines and leftover entities are decoded. Attention
            // blocks become bold text on their own lines, and delivery tags become newlines, all
            // matched ignoring case. Trim drops the edge whitespace these replacements add.
            result = result.Replace("<br />", "\n")
                           .Replace("&amp;", "&")
                           .Replace("&quot;", "\"")
                           .Replace("<attention>", "\n<b>", StringComparison.OrdinalIgnoreCase)
                           .Replace("<delivery>", "\n", StringComparison.OrdinalIgnoreCase)
                           .Replace("</delivery>", "\n", StringComparison.OrdinalIgnoreCase)
                           .Replace("</attention>", "</b>\n", StringComparison.OrdinalIgnoreCase)
                           .Trim();
            return result;
        }

        /// <summary>
        /// Each tile's command checks the preview count when tapped. A single preview opens a plain
        /// image viewer. Several previews open a file viewer with every preview URL as its context
        /// and the tapped URL as the current one.
        /// </summary>
        private ImageCollectionField.ImageCollectionItem ToPreviewItem(TalvoTorWebModelsMarketGoodPreviewModel x)
        {
            return new ImageCollectionField.ImageCollectionItem()
            {
                ImagePath = x.Url,
                Command = new Command(async () =>
                {
                    if (_item.Previews.Count == 1)
                    {
                        await Navigation.PushAsync<ImageViewModel>((vm, p) =>
                        {
                            vm.Source = _item.Previews.First().Url;
                            vm.Title = _item.Name;
                        }).ConfigureAwait(false);
                    }
                    else
                    {
                        await Navigation.PushAsync<MarketFileViewModelType>((vm, p) =>
                        {
                            vm.Context = _item.Previews.Select(z => z.Url).ToList();
                            vm.Url = x.Url;
                            vm.Title = _item.Name;
                        });
                    }
                })
            };
        }

        /// <summary>
        /// Appends one "price type" line to cur, or returns cur unchanged when the price is zero or
        /// negative.
        /// </summary>
        private string AddPrice(string cur, decimal price, string type)
        {
            return price <= 0 ? cur :
                string.IsNullOrEmpty(cur) ? $"{price.FormatDecimal()} {type}" : $"{cur}\n{price.FormatDecimal()} {type}";
        }
    }
}

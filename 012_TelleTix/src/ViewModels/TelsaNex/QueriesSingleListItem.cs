/*
 * Represents one query in a query list. It shows the rate and amount text, plus the icons taken
 * from the query's tool. When tapped, it opens a bottom action sheet. The entries in that sheet
 * depend on the tool's supported features and on whether the query is the user's own. Most entries
 * open a creation, accept or rate-change page pre-filled from the query. The delete entry removes
 * the query and then runs the parent view model's refresh command. Navigate walks the model's item
 * list up to this item, so the "all before this" entries can quote cumulative amounts.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IO.Swagger.Model;
using TalvoTor.Api.Core.TelsaNex;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Extensions;
using TelleTix.Core.Ioc;
using TelleTix.Core.Model;
using TelleTix.Core.Popup;
using TelleTix.Extensions;
using static TelleTix.ImageHelper;
using TelleTix.Models.TelsaNex;
using TelleTix.ViewModels.TelsaNex.ChangeRate;
using TelleTix.ViewModels.TelsaNex.Create;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace TelleTix.ViewModels.TelsaNex
{
    public class QueriesSingleListItem : DetailsListItemBase
    {
        /// <summary>
        /// Supplies the ordered item list that is walked in Navigate, plus the Queries totals and
        /// bank rate used to pre-fill pages.
        /// </summary>
        private readonly QueriesSingleModel _model;
        private readonly QuaritroUserModel _user;
        /// <summary>
        /// Its RefreshCommand runs after a successful delete.
        /// </summary>
        private readonly QueriesSingle _vm;
        private ImageSource toimagePath;
        public TalvoTorWebModelsTelsaNexQueryModel Item { get; set; }
        public TalvoTorWebModelsTelsaNexExchangeTypeModel Tool { get; set; }
        public TalvoTorWebModelsTelsaNexExchangeTypeModel CounterTool { get; set; }

        public ImageSource ToImagePath
        {
            get => toimagePath;
            set => SetProperty(ref toimagePath, value);
        }

        public QueriesSingleListItem(TalvoTorWebModelsTelsaNexQueryModel p,
            TalvoTorWebModelsTelsaNexExchangeTypeModel tool,
            TalvoTorWebModelsTelsaNexExchangeTypeModel counterTool, QueriesSingleModel model, QuaritroUserModel user,
            QueriesSingle vm)
        {
            this.Item = p;
            this.CounterTool = counterTool;
            this.Tool = tool;
            _model = model;
            _user = user;
            _vm = vm;
            // These delegates capture the constructor arguments, not the Item and Tool properties,
            // so reassigning those properties later does not change the displayed text.
            this.FormattedTextFunc = () => p.GetFormattedRateWithDescription(tool);
            this.FormattedDetailsFunc = () => p.GetFormattedAmountWithName(tool, p.AmountIn);
            ImagePath = tool.GetFromIcon();
            ToImagePath = tool.GetToIcon();
            // For the user's own query, DateText is replaced by the "your bid" label.
            if (p.IsOwner)
            {
                DateText = Resx.SR.TelsaNex_Offers_YourBid;
            }
        }

        protected override async Task Navigate()
        {
            var rate = Item.GetMainRate(Tool.RateType);
            var rateHint = Tool.GetRateHint();
            var inName = Tool.GetInName();
            var outName = Tool.GetOutName();
            decimal allin = 0;
            decimal allout = 0;
            // Sums amounts from the start of the list up to and including this item, matched by
            // reference so an equal-valued copy does not stop the walk. For example, out amounts
            // 10, 20 and 5 with this item third give allout = 35. If this item is absent, the
            // totals cover every item.
            foreach (var Item1 in _model.Items.Items)
            {
                allin += Item1.AmountIn;
                allout += Item1.AmountOut;
                if (ReferenceEquals(Item1, Item))
                    break;
            }

            // txt1 and txt2 use the same format and differ only in amount: this item's out amount
            // versus the cumulative one.
            var txt1 = string.Format(Resx.SR.Exchanger_Queries_ExchangeBuyThisWithRateBetterThan,
                Item.AmountOut, outName, inName, rate, rateHint);
            var txt2 = string.Format(Resx.SR.Exchanger_Queries_ExchangeBuyThisWithRateBetterThan,
                allout, outName, inName, rate, rateHint);
            var txt3 = string.Format(Resx.SR.Exchanger_Queries_ExchangeBuyWithRateBetterThan,
                outName, inName, rate, rateHint);
            var txt4 = string.Format(Resx.SR.Exchanger_Queries_SellWithRate,
                inName, outName, rate, rateHint);


            var dialogItems = new List<DetailsListItemBase>();
            // With this feature, up to three buy entries are added, and the accept-offer branch
            // below is skipped.
            if (Tool.SupportsFeature(ExchangerSupportedFeatures.BuyWithoutCommission))
            {
                // Opens creation on CounterTool. The item's out amount becomes the pay amount and
                // its in amount becomes the receive amount.
                dialogItems.Add(new ActionListItem(txt1,
                    Actions.TelsaNexBuyThis, async () =>
                    {
                        await Navigation.PushAsync<Create.Index>(vm =>
                        {
                            vm.Tool = CounterTool;
                            vm.DataSource = new TelleTix.ViewModels.TelsaNex.Create.DataSource()
                            {
                                PayAmount = Item.AmountOut,
                                ReceiveAmount = Item.AmountIn,
                                Rate = Item.GetMainRate(Tool.RateType),
                                BankRate = _model.Queries.BankRate
                            };
                        }).ConfigureAwait(false);
                    }));
                // True only when items before this one contribute out amounts, e.g. 35 > 5. For
                // the first item, the totals equal its own amounts and the entry is omitted.
                if (allout > Item.AmountOut)
                {
                    dialogItems.Add(new ActionListItem(txt2,
                        Actions.TelsaNexBuyAllBeforeThis, async () =>
                        {
                            await Navigation.PushAsync<Create.Index>(vm =>
                            {
                                // Receive is the cumulative in amount, and pay is derived from it
                                // by CounterTool.GetPayAmount at this item's main rate.
                                var itemRate = Item.GetMainRate(Tool.RateType);
                                vm.Tool = CounterTool;
                                vm.DataSource = new TelleTix.ViewModels.TelsaNex.Create.DataSource()
                                {
                                    PayAmount = CounterTool.GetPayAmount(itemRate, allin),
                                    ReceiveAmount = allin,
                                    Rate = Item.GetMainRate(Tool.RateType),
                                    BankRate = _model.Queries.BankRate
                                };
                            }).ConfigureAwait(false);
                        }));
                }

                // Pre-fills only the rate and bank rate, leaving the amounts for the user to
                // enter.
                dialogItems.Add(new ActionListItem(txt3,
                    Actions.TelsaNexBuyWithRate, async () =>
                    {
                        await Navigation.PushAsync<Create.Index>(vm =>
                        {
                            vm.Tool = CounterTool;
                            vm.DataSource = new TelleTix.ViewModels.TelsaNex.Create.DataSource()
                            {
                                Rate = Item.GetMainRate(Tool.RateType),
                                BankRate = _model.Queries.BankRate
                            };
                        }).ConfigureAwait(false);
                    }));
            }
            else if (Tool.SupportsFeature(ExchangerSupportedFeatures.OfferExchangeFromList) && !Item.IsOwner)
            {
                var txt5 = string.Format(Resx.SR.Exchanger_Queries_ExchangeBuyThisWithRate,
                    Item.AmountOut, outName, inName, rate, rateHint);
                dialogItems.Add(new ActionListItem(txt5,
                    Actions.TelsaNexBuyThis, async () =>
                    {
                        await Navigation.PushAsync<AcceptOffer>(vm =>
                        {
                            vm.NewQueryTool = CounterTool;
                            vm.QueryTool = Tool;
                            vm.Query = Item;
                        }).ConfigureAwait(false);
                    }));
            }

            // Checked independently of the branches above, so this entry can appear alongside the
            // one added under BuyWithoutCommission.
            if (Tool.SupportsFeature(ExchangerSupportedFeatures.BuyAllItemsBeforeFromSearch))
            {
                if (allout > Item.AmountOut)
                {
                    // A positive total is required because it becomes MaxPayAmount, the cap on the
                    // quick-create page.
                    if (_model.Queries.TotalAmountOut > 0)
                    {
                        var txt6 = string.Format(Resx.SR.Exchanger_Queries_ExchangeAllBeforeThisForAnyRate,
                            allout, outName, inName);
                        dialogItems.Add(new ActionListItem(txt6,
                            Actions.TelsaNexBuyAllBeforeThis, async () =>
                            {
                                await Navigation.PushAsync<CreateQuick>(vm =>
                                {
                                    vm.NewQueryTool = CounterTool;
                                    vm.QueryTool = Tool;
                                    vm.PayAmount = allout;
                                    vm.MaxPayAmount = _model.Queries.TotalAmountOut;
                                }).ConfigureAwait(false);
                            }));
                    }
                }
            }

            // The sell entry is added for every tool and query. It uses Tool itself rather than
            // CounterTool.
            dialogItems.Add(new ActionListItem(txt4,
                Actions.TelsaNexSellWithRate, async () =>
                {
                    await Navigation.PushAsync<Create.Index>(vm =>
                    {
                        vm.Tool = Tool;
                        vm.DataSource = new TelleTix.ViewModels.TelsaNex.Create.DataSource()
                        {
                            Rate = Item.GetMainRate(Tool.RateType),
                            BankRate = _model.Queries.BankRate
                        };
                    }).ConfigureAwait(false);
                }));

            // Rate change and delete are offered only for the user's own query.
            if (Item.IsOwner)
            {
                dialogItems.Add(new ActionListItem(Resx.SR.TelsaNex_MyOffers_ChangeRate,
                    Actions.Edit, async () =>
                    {
                        await Navigation.PushAsync<ChangeRate.Index>(v =>
                        {
                            v.QueryItem = this.Item;
                            v.Tool = this.Tool;
                        });
                    }));
                dialogItems.Add(new ActionListItem(Resx.SR.TelsaNex_MyOffers_Delete,
                    Actions.Delete, async () =>
                    {
                        // ConfigureAwait(true) resumes on the captured context, so the deletion
                        // call and the refresh command start there. Cancelling the confirmation
                        // leaves the query untouched.
                        var yes = await UserDialogsHelper.Confirm(Resx.SR.TelsaNex_MyOffersDoYouReallyWantToDelete).ConfigureAwait(true);
                        if (!yes) return;
                        await _user.TelsaNex.DeleteQuery(Item.Id, Item.Src, Tool.Id);
                        // The refresh command is skipped when the parent view model has none.
                        _vm.RefreshCommand?.Execute(null);
                    }));
            }

            // The sheet is shown only once every applicable entry has been collected.
            await Resolver.Resolve<ITelleTixPopupDialogs>()
                .BottomActionSheet(dialogItems, Resx.SR.Indx_Offers_SelectAction).ConfigureAwait(false);
        }

        /// <summary>
        /// Two list items are equal only when they are the same instance, even if they wrap the
        /// same query.
        /// </summary>
        public override bool Equals(object obj)
            => ReferenceEquals(this, obj);

        /// <summary>
        /// Every instance returns the same value, which stays consistent with reference Equals.
        /// </summary>
        public override int GetHashCode() => 0;
    }
}

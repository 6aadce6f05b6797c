/*
 * Lists the open queries for one exchange direction next to the queries of its counter direction,
 * with headers built from the direction's name, currencies and last rate. SetupModel copies the
 * ids of Item and CounterItem into the model before base setup, so both must be assigned before
 * then. BindModel turns each model row into an OffersListItem that carries both directions. It
 * also rebuilds Title, LeftHeader and RightHeader from Item whenever Item changes, and applies
 * them on the dispatcher. OffersListItem reads the query from the row for the left side and the
 * counter query for the right side.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using App.Extensions;
using App.ViewModels;
using DynamicData.Binding;
using IO.Swagger.Model;
using TelleTix.Core.Extensions;
using TelleTix.Extensions;
using static TelleTix.GuiHelper;
using TelleTix.Models.TelsaNex;
using TelleTix.Pages;
using Resx;
using TelleTix.Core.Mvvm;
using Xamarin.Forms;

namespace TelleTix.ViewModels.TelsaNex
{
    [RegisterViewAttribite(typeof(TelleTix.Views.TelsaNex.Offers))]
    public class Queries : ListViewModelBase<OffersListItem, QueriesModel>
    {
        public TalvoTorWebModelsTelsaNexExchangeTypeModel Item { get; set; }

        public TalvoTorWebModelsTelsaNexExchangeTypeModel CounterItem { get; set; }

        private FormattedString _leftHeader;
        public FormattedString LeftHeader
        {
            get => _leftHeader;
            set => SetProperty(ref _leftHeader, value);
        }

        private FormattedString _rightHeader;
        public FormattedString RightHeader
        {
            get => _rightHeader;
            set => SetProperty(ref _rightHeader, value);
        }

        public Queries()
            : base(true, false)
        {
            // The base constructor arguments and this value are passed through unchanged to the
            // list base class.
            this.UpdateType = 600;
        }

        protected override void SetupModel()
        {
            // Both Item and CounterItem are dereferenced here, so a null in either throws before
            // the base setup runs.
            Model.Id = Item.Id;
            Model.CounterId = CounterItem.Id;

            // Both ids are written before base.SetupModel runs, so the base setup already sees
            // them.
            base.SetupModel();
        }

        protected override void BindModel()
        {
            // Each row is projected with both directions, because a row's two sides are rendered
            // with different rate types and currency names.
            SetSourceItems(Model.Items.Connect().MyTransform(p => new OffersListItem(p, Item, CounterItem)));

            // WhenValueChanged emits the current value first and then each change. The lambdas
            // read Item directly, which holds the same value as x.
            this.WhenValueChanged(x => x.Item)
                .Select(x => SR.TelsaNex_Offers_Title + " " + Item.GetName())
                .MyObserveOnDispatcher()
                .MyBindTo(this, x => x.Title);

            // Left header is the direction's name followed by the incoming currency.
            this.WhenValueChanged(x => x.Item)
                .Select(x => new FormattedString()
                {
                    Spans =
                    {
                        new Span
                        {
                            Text = Item.GetName()
                        },
                        new Span
                        {
                            Text = " " + Item.GetInName()
                        }
                    }
                })
                .MyObserveOnDispatcher()
                .MyBindTo(this, x => x.LeftHeader);

            // Right header shows two lines: the last rate, then the outgoing currency with the
            // inverted rate in parentheses.
            this.WhenValueChanged(x => x.Item)
                .Select(x => new FormattedString()
                {
                    Spans =
                    {
                        new Span
                        {
                            Text = Item.GetName(),
                        },
                        new Span
                        {
                            Text = " " + global::App.Utils.Extensions.StringFormatExtensions.FormatDecimal(Item.LastRate)
                        },
                        new Span
                        {
                            Text = "\n" + Item.GetName(),
                        },
                        new Span
                        {
                            Text = " " + Item.GetOutName()
                        },
                        new Span
                        {
                            Text = " (" + global::App.Utils.Extensions.StringFormatExtensions.FormatDecimal((Item.LastRate == 0 ? 0 : 1 / Item.LastRate)) + ")"
                        },
                    }
                })
                .MyObserveOnDispatcher()
                .MyBindTo(this, x => x.RightHeader);

            base.BindModel();
        }
    }

    public class OffersListItem : TradesListItemBase
    {
        public QueryRowModel Item { get; set; }

        /// <summary>
        /// The query of the direction shows on the left, the counter query on the right, each as
        /// its rate in its own direction's terms and the amount it offers; an own bid is marked.
        /// </summary>
        public OffersListItem(QueryRowModel item, TalvoTorWebModelsTelsaNexExchangeTypeModel tool, TalvoTorWebModelsTelsaNexExchangeTypeModel counterTool)
        {
            Item = item;
            // A row may carry only one side. A missing side leaves its price, quantity and mark
            // unset, so that column stays empty.
            if (item.Query != null)
            {
                // The rate is read in the terms given by this direction's RateType, and the
                // counter side uses counterTool's RateType the same way.
                BuyPrice = global::App.Utils.Extensions.StringFormatExtensions.FormatDecimal(item.Query.GetMainRate(tool.RateType));
                BuyQuantity = global::App.Utils.Extensions.StringFormatExtensions.FormatDecimal(item.Query.AmountIn) + " " + tool.GetInName();
                // A null value for a query that is not the user's own clears any earlier mark.
                LeftRow3 = item.Query.IsOwner ? SR.TelsaNex_Offers_YourBid : null;
            }
            if (item.CounterQuery != null)
            {
                SellPrice = global::App.Utils.Extensions.StringFormatExtensions.FormatDecimal(item.CounterQuery.GetMainRate(counterTool.RateType));
                SellQuantity = global::App.Utils.Extensions.StringFormatExtensions.FormatDecimal(item.CounterQuery.AmountIn) + " " + counterTool.GetInName();
                RightRow3 = item.CounterQuery.IsOwner ? SR.TelsaNex_Offers_YourBid : null;
            }
        }

        private FormattedString _rightRow3;
        public FormattedString RightRow3
        {
            get => _rightRow3;
            set => SetProperty(ref _rightRow3, value);
        }

        private FormattedString _leftRow3;
        public FormattedString LeftRow3
        {
            get => _leftRow3;
            set => SetProperty(ref _leftRow3, value);
        }

        /// <summary>
        /// Equality is identity only, so two items built from equal rows still count as different.
        /// </summary>
        public override bool Equals(object obj)
        {
            return ReferenceEquals(this, obj);
        }

        public override int GetHashCode()
        {
            // A constant hash stays consistent with identity equality, because every instance
            // shares one bucket.
            return 0;
        }
    }
}

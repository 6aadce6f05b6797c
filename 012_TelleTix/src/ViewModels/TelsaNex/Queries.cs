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
            this.UpdateType = 600;
        }

        protected override void SetupModel()
        {
            // SetupModel reads Item and CounterItem, so both must be assigned before the model is
            // set up, or this throws on null.
            Model.Id = Item.Id;
            Model.CounterId = CounterItem.Id;

            base.SetupModel();
        }

        protected override void BindModel()
        {
            // Each row is wrapped with the current pair, so rows built before Item or CounterItem
            // changes keep the old pair.
            SetSourceItems(Model.Items.Connect().MyTransform(p => new OffersListItem(p, Item, CounterItem)));

            // The title is built from Item itself rather than the emitted value, so it always
            // reflects the property at the time of the change.
            this.WhenValueChanged(x => x.Item)
                .Select(x => SR.TelsaNex_Offers_Title + " " + Item.GetName())
                .MyObserveOnDispatcher()
                .MyBindTo(this, x => x.Title);

            // Left header is the first currency name followed by the incoming amount label.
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
                            Text = " " + Item.AmountInName
                        }
                    }
                })
                .MyObserveOnDispatcher()
                .MyBindTo(this, x => x.LeftHeader);

            // Right header shows two lines: the main rate, then the outgoing amount label with the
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
                            Text = " " + global::App.Utils.Extensions.StringFormatExtensions.FormatDecimal(Item.GetMainRate(Item.RateType))
                        },
                        new Span
                        {
                            Text = "\n" + Item.GetName(),
                        },
                        new Span
                        {
                            Text = " " + Item.AmountOutName
                        },
                        new Span
                        {
                            Text = " (" + global::App.Utils.Extensions.StringFormatExtensions.FormatDecimal(Item.GetMainRate(Item.InvertedRateType)) + ")"
                        },
                    }
                })
                .MyObserveOnDispatcher()
                .MyBindTo(this, x => x.RightHeader);

            // Called last so the base class binds after the source items and headers are wired.
            base.BindModel();
        }
    }

    /// <summary>
    /// List rows compare by reference and share one hash code, so two rows with equal data are
    /// still treated as distinct items.
    /// </summary>
    public class OffersListItem : TradesListItemBase
    {
        public QueryRowModel Item { get; set; }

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

        public override bool Equals(object obj)
        {
            return ReferenceEquals(this, obj);
        }

        public override int GetHashCode()
        {
            // A constant hash keeps GetHashCode consistent with reference Equals, at the cost of
            // every row landing in the same hash bucket.
            return 0;
        }
    }
}

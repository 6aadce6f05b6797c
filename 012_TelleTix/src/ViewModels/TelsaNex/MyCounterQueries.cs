using System;
using System.Linq;
using App.Utils.Extensions;
using DynamicData;
using DynamicData.Binding;
using IO.Swagger.Model;
using Resx;
using TelleTix.Core.Extensions;
using TelleTix.Extensions;
using TelleTix.Models.TelsaNex;
using TelleTix.Pages;
using TelleTix.Views.TelsaNex;
using Xamarin.Forms;

namespace TelleTix.ViewModels.TelsaNex
{
    /// <summary>
    /// The counter bids the user made on other people's offers, newest first, each with its
    /// direction, amounts, rate and state.
    /// </summary>
    [RegisterViewAttribite(typeof(ListPage<TelsaNexThreeRowTemplateSelector>))]
    public class MyCounterQueries : ListViewModelBase<CounterQueryListItem, MyCounterQueriesModel>
    {
        public MyCounterQueries() : base(true, false)
        {
            Title = SR.TelsaNex_MyCounterQueries_Title;
            // The exchanger's own update kind, as in MyQueries: a change to the user's bids reloads.
            UpdateType = 601;
        }

        protected override void BindModel()
        {
            SetSourceItems(Model.Queries
                .Connect()
                .Transform(p =>
                {
                    var tool = Model.Tools.Items.FirstOrDefault(x => x.Id == p.Type);
                    return new CounterQueryListItem(tool, p.Id, p.AmountIn, p.AmountOut, p.GetMainRate(tool?.RateType ?? 1),
                        p.GetStateDescription(), p.Updated);
                })
                .Sort(SortExpressionComparer<CounterQueryListItem>.Descending(x => x.Updated)));
            base.BindModel();
        }
    }

    /// <summary>
    /// One counter bid: the exchange direction's icons, what is paid and what is received, the
    /// rate and the state.
    /// </summary>
    public class CounterQueryListItem : DetailsListItemBase
    {
        ImageSource _toImagePath;

        public ImageSource ToImagePath
        {
            get => _toImagePath;
            set => SetProperty(ref _toImagePath, value);
        }

        public int Id { get; }

        public DateTime Updated { get; }

        /// <param name="tool">The exchange direction; null when the list of directions lacks it,
        /// and then the amounts go without currency names.</param>
        public CounterQueryListItem(TalvoTorWebModelsTelsaNexExchangeTypeModel tool, int id, decimal amountIn, decimal amountOut,
            decimal rate, string state, DateTime updated)
        {
            Id = id;
            Updated = updated;
            if (tool != null)
            {
                ImagePath = tool.GetFromIcon();
                ToImagePath = tool.GetToIcon();
            }

            FormattedTextFunc = () => new FormattedString
            {
                Spans =
                {
                    new Span
                    {
                        FontAttributes = FontAttributes.Bold,
                        FontSize = 12,
                        Text = $"{amountIn.Format()} {tool?.GetInName()} → {amountOut.Format()} {tool?.GetOutName()}"
                    }
                }
            };
            FormattedDetailsFunc = () => new FormattedString
            {
                Spans =
                {
                    new Span { Text = $"{SR.TelsaNex_MyOffer_Rate} {rate.FormatDecimal()} · {state}", FontSize = 12 }
                }
            };
            DateText = updated.FormatLocal();
        }

        public override bool Equals(object obj)
        {
            return obj is CounterQueryListItem other && other.Id == Id && other.Updated == Updated;
        }

        public override int GetHashCode()
        {
            return Id;
        }
    }
}

/*
 * Shows the offers for one exchange pair as two tabs that reuse the QueriesSingle page. The first
 * tab takes Item as the main record, and the second swaps Item and CounterItem, each titled with
 * the currency being bought. Both records must be set before a tab's setup callback runs, because
 * the titles read them.
 */
using DynamicData;
using TelleTix.Core.Extensions;
using IO.Swagger.Model;
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core;
using TelleTix.Pages;

namespace TelleTix.ViewModels.TelsaNex
{
    [RegisterViewAttribite(typeof(RootPageBase))]
    public class OffersRoot : RootViewModelBase
    {
        public TalvoTorWebModelsTelsaNexExchangeTypeModel Item { get; set; }
        
        public TalvoTorWebModelsTelsaNexExchangeTypeModel CounterItem { get; set; }

        public OffersRoot()
        {
            Title = Resx.SR.TelsaNex_OffersRoot_Title;
        }

        protected override Task LoadData(ApiRequestMode mode)
        {
            // Clearing first keeps a reload from adding a second pair of tabs.
            Tabs.Clear();

            var tabs = new List<TabModel>
            {
                new TabModel(this, typeof(QueriesSingle), (vm, p) =>
                {
                    var v = (QueriesSingle) vm;
                    v.Item = Item;
                    v.CounterItem = CounterItem;
                    v.Title = $"{Resx.SR.TelsaNex_Offers_Buy} {Item.GetInName()}";
                }),
                new TabModel(this, typeof(QueriesSingle), (vm, p) =>
                {
                    var v = (QueriesSingle) vm;
                    // The roles are swapped here, so this tab lists offers for the other direction
                    // of the same pair.
                    v.Item = CounterItem;
                    v.CounterItem = Item;
                    v.Title = $"{Resx.SR.TelsaNex_Offers_Buy} {CounterItem.GetInName()}";
                }),
            };

            Tabs.AddRange(tabs, true);

            return Task.CompletedTask;
        }
    }
}

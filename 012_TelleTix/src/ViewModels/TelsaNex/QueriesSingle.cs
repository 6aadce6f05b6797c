/*
 * Shows the list of queries for one exchange type. The caller sets Item, CounterItem and Index
 * before setup, because SetupModel copies Item.Id into the model and every row is built from Item
 * and CounterItem. BindModel turns each query in the model's item collection into a row through
 * dix. LoadData adds the bottom menu after the base load, and the main action opens the create
 * screen seeded from the first loaded query.
 */
using SR = Resx.SR;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Model;
using Rg.Plugins.Popup.Services;
using TelleTix.Core;
using TelleTix.Core.Attributes;
using TelleTix.Core.Controls;
using TelleTix.Core.Extensions;
using TelleTix.Core.Model;
using TelleTix.Core.Mvvm;
using TelleTix.Extensions;
using TelleTix.Models.TelsaNex;
using TelleTix.Pages;
using TelleTix.ViewModels.TelsaNex.Create;
using TelleTix.Views.TelsaNex;
using Xamarin.Forms;
using TalvoTorWebModelsTelsaNexExchangeTypeModel =
    IO.Swagger.Model.TalvoTorWebModelsTelsaNexExchangeTypeModel;

namespace TelleTix.ViewModels.TelsaNex {
    [RegisterViewAttribite(typeof(ListPage<TelsaNexTemplateSelector>))]
    public class QueriesSingle : ListViewModelBase<QueriesSingleListItem, QueriesSingleModel> {
        private readonly BottomMenuHelper _bm;
        private readonly QuaritroUserModel _user;

        public TalvoTorWebModelsTelsaNexExchangeTypeModel Item { get; set; }
        public TalvoTorWebModelsTelsaNexExchangeTypeModel CounterItem { get; set; }
        public int Index { get; set; }

        public QueriesSingle(BottomMenuHelper bm, QuaritroUserModel user) : base(true, false) {
            _bm = bm;
            _user = user;
            Title = SR.TelsaNex_OffersRoot_Title;

            AddMainAction(SR.Indx_Offers_Add, ImageHelper.Fab.Add, new Command(async () => {
                await Navigation.PushAsync<Create.Index>((vm, p) => {
                    vm.Tool = CounterItem;
                    // With no query loaded yet, DataSource stays unset. Otherwise the rate comes
                    // from the first query for Item's rate type, and the bank rate comes from the
                    // model's queries.
                    var itm = Model.Items.Items.FirstOrDefault();
                    {
                        if (itm != null)
                            vm.DataSource = new DataSource
                                {Rate = itm.GetMainRate(Item.RateType), BankRate = Model.Queries.BankRate};
                    }
                }, false).ConfigureAwait(false);
            }));
            UpdateType = 600;
        }

        protected override void SetupModel() {
            // Item must be assigned before setup runs, or this line throws.
            Model.Id = Item.Id;
            base.SetupModel();
        }

        protected override void BindModel() {
            SetSourceItems(Model.Items.Connect().MyTransform(p => dix(p)));

            base.BindModel();
        }

        protected override async Task LoadData(ApiRequestMode mode) {
            await base.LoadData(mode).ConfigureAwait(true);
            // The count check stops repeated loads, such as refreshes, from adding the menu
            // entries again.
            if (BottomMenuItems.Count == 0) {
                BottomMenuItems.AddRange(_bm.GetExchangerQueriesBottomMenu(this, Index));
            }
        }

        /// <summary>
        /// Each row gets this view model, the shared model and the user along with both exchange
        /// types.
        /// </summary>
        private QueriesSingleListItem dix(TalvoTorWebModelsTelsaNexQueryModel p) {
            return new QueriesSingleListItem(p, Item, CounterItem, Model, _user, this);
        }
    }
}

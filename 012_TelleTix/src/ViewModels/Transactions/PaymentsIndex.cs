/*
 * Shows the payments actions tile page with grouping, cached data and bottom menu item 1. LoadData
 * loads the user's transaction actions source in the requested mode. It then converts each entry
 * to an action item and replaces the page items with the result.
 */
using App.Core;
using App.Core.Model;
using App.Core.Settings;
using IO.Swagger.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using DynamicData;
using DynamicData.Binding;
using TelleTix.Core.Ioc;
using TelleTix.Core.Messages;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Models;
using TelleTix.Pages;
using Xamarin.Forms;
using System.Reactive.Linq;
using App.Extensions;
using App.Core.Extensions;
using App.Core.Logging;
using Resx;
using TelleTix.Core.Popup;
using TelleTix.Views;
using TelleTix;

namespace TelleTix.ViewModels.Transactions
{
    [RegisterViewAttribite(typeof(TelleTixTilePage))]
    public class PaymentsIndex : ActionsBase
    {
        private readonly TelleTix.Core.Model.QuaritroUserModel _user;

        public PaymentsIndex(
            TelleTix.Core.Model.QuaritroUserModel user,
            ICommonClientSettings sett,
            TelleTix.Core.BottomMenuHelper bm) : base(sett)
        {
            _user = user;
            Title = SR.Transactions_PaymentsIndex_Title;
            UseCached = true;
            GroupingEnabled = true;

            BottomMenuItems.AddRange(bm.GetBottomMenu(1), true);
        }

        protected override async Task LoadData(Api.Core.ApiRequestMode mode)
        {
            var ds = _user.GetTransActions();
            // ConfigureAwait(true) resumes on the captured context, so SourceItems is updated
            // there.
            await ds.Load(mode).ConfigureAwait(true);

            // Entries that convert to null are dropped before the update.
            var l = ds.Data.Items?.Select(x => x.ToActionItem()).Where(x => x != null).ToList();

            SourceItems.Update(l);
        }
    }
}

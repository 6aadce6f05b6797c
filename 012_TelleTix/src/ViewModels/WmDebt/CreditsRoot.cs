/*
 * Builds a root page with two tabs that both host the Credits view model. The first is set up for
 * loans, the second for credits, and each has its own icon and resource title.
 */
using System;
using IO.Swagger.Api;
using TalvoTor.Api.Core.WmDebt;
using TelleTix.Core.Mvvm;
using TelleTix.Models;
using TelleTix.Cells;
using Resx;
using TelleTix.Pages;

namespace TelleTix.ViewModels.WmDebt
{
    [RegisterViewAttribite(typeof(RootPageBase))]
    public class CreditsRoot : RootViewModelBase
    {     
        public CreditsRoot()
        {
            Title = SR.WmDebt_CreditsRoot_Title;

            // The callback casts its first argument to Credits, so it relies on the tab being
            // created from the type passed beside it. Changing one without the other would fail at
            // the cast.
            Tabs.Add(new TabModel(this, typeof(Credits), (t, p) =>
            {
                var vm = (Credits)t;
                vm.Icon = "assets/all/tabs/tabs_debt_lent.png";
                vm.Type = CreditOperationTypes.Loan;
            }, SR.WmDebt_CreditsRoot_LendTitle));

            Tabs.Add(new TabModel(this, typeof(Credits), (t, p) =>
            {
                var vm = (Credits)t;
                vm.Icon = "assets/all/tabs/tabs_debt_borrowed.png";
                vm.Type = CreditOperationTypes.Credit;
            }, SR.WmDebt_CreditsRoot_BorrowTitle));
        }
    }
}

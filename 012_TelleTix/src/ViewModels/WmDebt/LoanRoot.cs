/*
 * Root page for one loan with a details tab and a payments tab, and both receive the same Id. The
 * title and tabs are built in LoadData rather than in the constructor, because a property such as
 * Id can only be assigned after construction.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using Resx;
using TalvoTor.Api.Core.WmDebt;
using TelleTix.Cells;
using TelleTix.Core.Mvvm;
using TelleTix.Models;
using TelleTix.Pages;

namespace TelleTix.ViewModels.WmDebt
{
    [RegisterViewAttribite(typeof(RootPageBase))]
    public class LoanRoot : RootViewModelBase
    {
        public int Id { get; set; }
        public LoanRoot()
        {
            PopOnInitException = true;
        }

        protected override Task LoadData(ApiRequestMode mode)
        {

            // The loan number is appended directly to the resource prefix. For example, Id 42
            // gives the prefix followed by 42.
            Title = $"{SR.WmDebt_Credit_Title}{Id}";
            // Clearing first stops repeated loads from stacking duplicate tabs.
            Tabs.Clear();
            var tabs = new List<TabModel>();
            tabs.Add(new TabModel(this, typeof(Loan), (t, p) =>            
            {
                var loan = (Loan)t;
                loan.Id = Id;
            }, SR.WmDebt_Credit_Details_RootTitle));
            tabs.Add(new TabModel(this, typeof(LoanPayments), (t, p) =>
            {
                var loanPayments = (LoanPayments)t;
                loanPayments.Id = Id;
            }));
            Tabs.AddRange(tabs, true);

            // Nothing here is asynchronous, so an already completed task is returned.
            return Task.CompletedTask;
        }
    }
}

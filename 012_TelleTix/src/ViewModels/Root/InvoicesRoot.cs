/*
 * Sets up a root screen with the invoices title and two tabs, incoming before outgoing. Each tab
 * is built from its list view model type, with null as the third TabModel argument.
 */
using TelleTix.Core.Model;
using TelleTix.Core.Mvvm;
using TelleTix.Pages;
using Resx;

namespace TelleTix.ViewModels.Root
{
    [RegisterViewAttribite(typeof(RootPageBase))]
    public class InvoicesRoot : RootViewModelBase
    {
        public InvoicesRoot()
        {
            Title = SR.Root_Invoices_Title;
            
            Tabs.Add(new TabModel(this, typeof(IncomeInvoices.AllListViewModel), null, 
                SR.Root_Invoices_Incoming));
            Tabs.Add(new TabModel(this, typeof(OutgoingInvoices.AllListViewModel), null, 
                SR.Root_Invoices_Outgoing));
        }
    }
}

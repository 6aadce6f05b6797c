/*
 * Escrow root screen that fills its tabs with Contracts, then Deals, each time data loads, with no
 * API call.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core;
using Resx;
using TelleTix.Pages;

namespace TelleTix.ViewModels.WmEscrow
{
    [RegisterViewAttribite(typeof(RootPageBase))]
    public class Root : RootViewModelBase
    {
	    public Root()
	    {
		    Title = SR.WmEscrow_Root_Title;
	    }

	    protected override Task LoadData(ApiRequestMode mode)
	    {
		    // Clearing first stops a repeated load from adding the two tabs again.
		    Tabs.Clear();
		    
		    var tabs = new List<TabModel>
		    {
			    new TabModel(this, typeof(Contracts)),
			    new TabModel(this, typeof(Deals))
		    };

		    Tabs.AddRange(tabs, true);
		    return Task.CompletedTask;
	    }
    }
}

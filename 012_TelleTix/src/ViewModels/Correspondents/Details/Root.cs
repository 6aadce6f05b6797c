/*
 * Root page for one correspondent, identified by Wmid, with Profile and Send tabs that both
 * receive that Wmid. LoadData rebuilds the tabs and toolbar and loads the user's correspondent
 * list and the user record for Wmid in parallel. It then picks the title and shows an add button
 * only when Wmid is not yet a correspondent. Wmid must be set before loading.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using App.Core.Model;
using IO.Swagger.Model;
using TelleTix.Core.Mvvm;
using TelleTix.Extensions;
using TelleTix.Pages;
using TalvoTorWebModelsCorrespondentsCorrespondent = IO.Swagger.Model.TalvoTorWebModelsCorrespondentsCorrespondent;
using TalvoTorWebModelsUsersUser = IO.Swagger.Model.TalvoTorWebModelsUsersUser;
using TelleTix.Core.Model;
using Resx;
using Xamarin.Forms;
using ImageHelper = TelleTix.ImageHelper;

namespace TelleTix.ViewModels.Correspondents.Details;

[RegisterViewAttribite(typeof(RootPageBase))]
public class Root : RootViewModelBase
{
    private readonly QuaritroUserModel _user;
    private readonly ToolbarItem _addToolbarItem;

    public Root(QuaritroUserModel user)
    {
        _user = user;
        _addToolbarItem = new ToolbarItem
        {
            Text = SR.Correspondent_Details_Add,
            IconImageSource = ImageHelper.Toolbar.Add,
            Command = new Command(async () =>
            {
                // Opens the Edit page for the same Wmid.
                await Navigation.PushAsync<Edit>((v, page) => v.Wmid = Wmid).ConfigureAwait(false);
            })
        };
        PopOnInitException = true;
    }

    public string Wmid { get; set; }

    private void UpdateToolbarItems(bool isCorr)
    {
        if (isCorr)
        {
            RemoveToolbarItemIfAdded(_addToolbarItem);
        }
        else
        {
            AddToolbarItem(_addToolbarItem);
        }
    }

    protected override async Task LoadData(ApiRequestMode mode)
    {
        // Shows the raw Wmid as the title while data loads.
        Title = Wmid;
        // Clearing first stops repeated loads from stacking toolbar items and tabs.
        ToolbarItems.Clear();
        Tabs.Clear();

        var list = new List<TabModel>
        {
            new TabModel(this, typeof(Profile), (t, page) =>
            {
                var p = ((Profile)t);
                p.Wmid = Wmid;
            }),
            new TabModel(this, typeof(Send), (t, page) =>
            {
                var p = ((Send)t);
                p.Wmid = Wmid;
            })
        };
        Tabs.AddRange(list);

        var userDs = _user.GetUser(Wmid);
        var loadList = _user.Correspondents.Load(mode);
        // ConfigureAwait(true) returns to the captured context before the title and toolbar are
        // changed.
        await Task.WhenAll(loadList, userDs.Load(mode))
            .ConfigureAwait(true);
        var corr = _user.Correspondents.Items.FirstOrDefault(x => x.Wmid == Wmid);
        var user = userDs.Data;
        // Title precedence: the correspondent's nick, then the user's nick, then Wmid.
        Title = corr?.Nick ?? user?.GetNick() ?? Wmid;
        // An existing correspondent gets no add button.
        UpdateToolbarItems(corr != null);
    }

    public override bool IsEqual(ViewModelBase obj)
    {
        if (obj is not Root p)
        {
            return false;
        }

        // Two Root view models count as equal when they show the same Wmid.
        return p.Wmid == Wmid;
    }
}

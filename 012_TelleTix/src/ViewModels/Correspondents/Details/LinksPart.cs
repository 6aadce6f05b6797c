using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Api.Core;
using App.Core.Exceptions;
using TelleTix.Core;
using TelleTix.Core.Model;
using TelleTix.ViewModels.Messages;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Correspondents.Details;

/// <summary>
/// The section of the contact card with the latest links from the chat with the contact; shown
/// only when there are any. Its header opens the whole list of links.
/// </summary>
public class LinksPart : ObservableObject
{
    private readonly QuaritroUserModel _user;
    private readonly ProfileV2 _owner;
    private bool _visible;

    public LinksPart(QuaritroUserModel user, ProfileV2 owner, string label)
    {
        _user = user;
        _owner = owner;
        Label = label;
        TapCommand = new Command(async () => await ListItemBase.Navigation.PushAsync<LinksViewModel>((v, page) =>
        {
            v.Wmid = _owner.Wmid;
        }).ConfigureAwait(false));
    }

    public string Label { get; }

    public ICommand TapCommand { get; }

    public ObservableCollectionExtendedFast<LinkAttachement> Items { get; } = new ObservableCollectionExtendedFast<LinkAttachement>();

    public bool Visible
    {
        get => _visible;
        set => SetProperty(ref _visible, value);
    }

    /// <summary>
    /// A failed request, or a cache-only read with nothing cached (Get's Wrap gives the default),
    /// leaves the section as it was.
    /// </summary>
    public async Task Load(ApiRequestMode mode)
    {
        var ds = _user.RecentMessages.CorrTopLinks(_owner.Wmid);
        await ds.Get(mode).Wrap().ConfigureAwait(true);
        if (ds.Data == null)
            return;
        Items.Load((ds.Data.Items ?? new()).Select(x => new LinkAttachement(x)));
        Visible = Items.Count > 0;
    }
}

using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Api.Core;
using App.Core.Exceptions;
using TalvoTor.Api.Core.WmFiles;
using TelleTix.Core;
using TelleTix.Core.Model;
using TelleTix.ViewModels.Messages;
using TelleTix.ViewModels.WmFiles;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Correspondents.Details;

/// <summary>
/// A section of the contact card with the latest files exchanged with the contact of the given
/// types; shown only when there are any. Its header opens all such files.
/// </summary>
public class FilesPart : ObservableObject
{
    private const int Count = 10;

    private readonly QuaritroUserModel _user;
    private readonly ProfileV2 _owner;
    private readonly FileTypeFilters _filter;
    private bool _visible;

    public FilesPart(QuaritroUserModel user, ProfileV2 owner, FileTypeFilters filter, string label)
    {
        _user = user;
        _owner = owner;
        _filter = filter;
        Label = label;
        TapCommand = new Command(async () => await ListItemBase.Navigation.PushAsync<ContactsRoot>((v, page) =>
        {
            v.FolderId = _owner.Wmid;
            v.Wmid = _owner.Wmid;
            v.TypeFilter = _filter;
        }).ConfigureAwait(false));
    }

    public string Label { get; }

    public ICommand TapCommand { get; }

    public ObservableCollectionExtendedFast<FileAttachement> Files { get; } = new ObservableCollectionExtendedFast<FileAttachement>();

    public bool Visible
    {
        get => _visible;
        set => SetProperty(ref _visible, value);
    }

    /// <summary>
    /// A failed request leaves the section as it was.
    /// </summary>
    public async Task Load(ApiRequestMode mode)
    {
        var ds = _user.WmFiles.CorrTopFiles(_owner.Wmid, Count, _filter);
        await ds.Load(mode).Wrap().ConfigureAwait(true);
        if (ds.Data == null)
            return;
        var files = (ds.Data.Content ?? new()).Where(x => !x.IsDir).Select(x => new FileDetails(x)).ToList();
        Files.Load(files.Select(x => new FileAttachement(x, files) { ContextWmid = _owner.Wmid }));
        Visible = files.Count > 0;
    }
}

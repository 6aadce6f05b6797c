/*
 * Manages signing keys kept in IClassicKeysStorage under their WMID, and uses them to log in. The
 * storage is shared: the view model writes new keys into it, and each row reads and removes keys
 * from the same instance. The Add button asks the import manager for a key, stores it, shows a
 * toast and refreshes. Tapping a row signs "wmid:guid" with that WMID's stored key and sends a
 * LoginClassicRequest through NoUserModel. It then adds a user built from the returned tokens to
 * AppModel. A row's remove action deletes its key after confirmation.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using App.Core;
using App.Core.Model;
using App.Utils;
using App.Utils.Extensions;
using Api.Core;
using Api.Core.Requests;
using DorvaTo.Cryptography;
using TelleTix.Cells;
using TelleTix.Core;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Mvvm;
using TelleTix.Core.Security;
using TelleTix.Extensions;
using TelleTix.Models.ClassicKeysManagement;
using TelleTix.Pages;
using Resx;
using Xamarin.Forms;

namespace TelleTix.ViewModels.ClassicKeysManagement;

[RegisterViewAttribite(typeof(ListPage<TelleTixAvatarTwoRowTemplateSelector>))]
public class List : ListViewModelBase<ListItem, ListModel>
{
    /// <summary>
    /// The same storage instance is passed to every ListItem, so additions here and removals in
    /// rows act on one store.
    /// </summary>
    private readonly IClassicKeysStorage _keys;
    /// <summary>
    /// Passed to each row so that a successful login can add the user to it.
    /// </summary>
    private readonly AppModel _login;

    public List(IClassicKeysStorage keys, IClassicKeysImportManager import, AppModel login)
        : base(false, false)
    {
        _keys = keys;
        _login = login;
        Title = SR.Login_Classic_Title;

        var imp = new ToolbarItem
        {
            Text = SR.Login_Classic_AddKeys,
            IconImageSource = ImageHelper.Toolbar.Add,
            Command = new Command(async () =>
            {
                try
                {
                    var result = await import.GetNewKeyAsync().ConfigureAwait(true);

                    // A null result adds nothing and shows no toast.
                    if (result is not null)
                    {
                        _keys.Add(result.Wmid, result.Key);
                        Dialogs.Toast(SR.Login_Classic_SuccessAddKeys, 2000);

                        RefreshCommand?.Execute(null);
                    }
                }
                catch (Exception)
                {
                    // Failures from the import manager and from storing the key both end up in
                    // this one toast.
                    Dialogs.Toast(SR.Login_Classic_FailedToAddKeys, 2000);
                }
            })
        };

        ToolbarItems.Insert(0, imp);
    }

    protected override void BindModel()
    {
        // Each stored WMID string becomes one row.
        SetSourceItems(Model.Keys.Connect().MyTransform(p => new ListItem(_login, p, this, _keys)));
        base.BindModel();
    }
}

public class ListItem : DetailsListItemBase
{
    private readonly IClassicKeysStorage _keys;

    public ListItem(AppModel model, string wmid, List vm, IClassicKeysStorage keys)
    {
        _keys = keys;
        Text = wmid;
        ImagePath = ImageExtensions.GetCorrIcon(wmid);
        NavigateCommand = new ApiCallCommand(async () =>
        {
            // The key is looked up when the row is tapped, not when it is built, so it reflects
            // the storage at that moment.
            var key = _keys.GetKey(wmid);
            // A new Guid is made for each login attempt. The same value is both signed and sent in
            // the request.
            var guid = Guid.NewGuid();
            var loginResult = await NoUserModel.Instance.Execute(new LoginClassicRequest(wmid, GetSign(wmid, guid, key), guid), false)
                .ConfigureAwait(true);
            // The login result's token, WMID and refresh token go into the new UserData.
            // ConfigureAwait(false) lets this last step continue off the captured context.
            await model.AddUser(new UserData(loginResult.Token,
                    loginResult.Wmid,
                    "Token",
                    "WMID",
                    loginResult.RefreshToken))
                .ConfigureAwait(false);
        });
        AddContextAction(new MenuItem
        {
            Text = SR.Login_Classic_Remove,
            IsDestructive = true,
            Command = new Command(async () =>
            {
                try
                {
                    var p = await UserDialogsHelper.Confirm(SR.Login_Classic_DoYouReallyWantToRemove).ConfigureAwait(true);

                    if (p)
                    {
                        _keys.Remove(wmid);
                        vm.RefreshCommand?.Execute(null);
                    }
                }
                catch (Exception)
                {
                    UserDialogsHelper.ToastError(SR.Login_Classic_FailedToRemove, 2000);
                }
            })
        });
    }

    /// <summary>
    /// Builds the signed message from the WMID and the Guid, then signs it with the stored key. The
    /// using declaration disposes the Signer once the signature is returned.
    /// </summary>
    private string GetSign(string wmid, Guid guid, string key)
    {
        // The "N" format gives 32 hex digits without hyphens. For example, WMID "123" yields
        // "123:" followed by those 32 digits.
        var str = $"{wmid}:{guid:N}";
        using var signer = new Signer();
        signer.Initialize(key);
        return signer.Sign(str, false);
    }
}

/*
 * Shows the certificate files held in the model's Files collection as one row per file, giving
 * each file's name and creation time. List wraps each FileInfo in a ListItem and passes itself in,
 * so a row can ask the list to reload after it deletes its file. Tapping a row asks for a password
 * and imports that file through CertificateStorage. A context action deletes the file from disk.
 * Errors from either action become a toast rather than escaping.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using App.Utils.Extensions;
using DynamicData;
using TelleTix.Cells;
using TelleTix.Core;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Login;
using TelleTix.Core.Mvvm;
using TelleTix.Extensions;
using TelleTix.Models.CertManagement.Import;
using TelleTix.Pages;
using Resx;
using Xamarin.Forms;

namespace TelleTix.ViewModels.CertManagement.Import;

[RegisterViewAttribite(typeof(ListPage<TelleTixAvatarTwoRowTemplateSelector>))]
public class List : ListViewModelBase<ListItem, ListModel>
{
    public List() : base(false, false)
    {
        Title = SR.Login_Certificate_Import_Title;
    }

    protected override void BindModel()
    {
        // Each item gets a reference back to this view model, so its remove action can run this
        // list's refresh command.
        SetSourceItems(Model.Files.Connect().MyTransform(x => new ListItem(x, this)));
        base.BindModel();
    }
}

public class ListItem : DetailsListItemBase
{
    /// <summary>
    /// Kept so Navigate can import the file by its full path after the constructor has finished.
    /// </summary>
    private readonly FileInfo _fi;

    /// <summary>
    /// Asks the file's password. Import errors become a toast instead of an exception.
    /// </summary>
    protected override async Task Navigate()
    {
        try
        {
            // ConfigureAwait(true) resumes on the captured context, so the import and the toasts
            // after the prompt run back on that context.
            string? pass = await ViewModelBase.Dialogs.Prompt(SR.Login_Password_Password).ConfigureAwait(true);

            // A null or empty answer skips the import silently, and neither the success toast nor
            // the failure toast appears.
            if (!string.IsNullOrEmpty(pass))
            {
                CertificateStorage.ImportCertificate(_fi.FullName, pass);
                UserDialogsHelper.Toast(SR.Login_Certificate_Import_Success);
            }
        }
        catch (Exception)
        {
            // Any exception from the prompt or from the import ends here and is discarded, and
            // only a generic failure toast shows.
            UserDialogsHelper.ToastError(SR.Login_Certificate_Import_Failed, 2000);
        }
    }

    public ListItem(FileInfo fi, List vm)
    {
        _fi = fi;
        var name = fi.Name;
        Text = name;
        // The creation time is formatted with the current culture's default date and time pattern.
        Details = fi.CreationTime.ToString(CultureInfo.CurrentCulture);
        AddContextAction(new MenuItem
        {
            Text = SR.Login_Certificate_Import_Remove,
            IsDestructive = true,
            Command = new Command(() =>
            {
                try
                {
                    // The refresh runs only if the delete did not throw. A failed delete leaves
                    // the list as it was and shows the toast below.
                    fi.Delete();
                    vm.RefreshCommand?.Execute(null);
                }
                catch (Exception)
                {
                    UserDialogsHelper.ToastError(SR.Login_Certificate_Import_FailedToRemove, 2000);
                }
            })
        });
    }
}

/*
 * Lists the certificates in the model's Certificates collection, showing each one's subject simple
 * name and its expiry date. The toolbar gets two buttons. Import goes in first place and opens the
 * file-based import list. Remove goes last and clears the whole store through
 * CertificateStorage.RemoveAllCertificates, then refreshes. Each row also has its own remove
 * action, which asks for confirmation before deleting that one certificate. After every change the
 * list runs its refresh command, so the rows match the storage again.
 */
using DynamicData;
using TelleTix.Cells;
using TelleTix.Core;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Login;
using TelleTix.Core.Mvvm;
using TelleTix.Extensions;
using TelleTix.Models.CertManagement;
using TelleTix.Pages;
using Resx;
using TelleTix.ViewModels.CertManagement.Import;
using Xamarin.Forms;
using System;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;

namespace TelleTix.ViewModels.CertManagement;

[RegisterViewAttribite(typeof(ListPage<TelleTixAvatarTwoRowTemplateSelector>))]
public class List : ListViewModelBase<ListItem, ListModel>
{
    public List()
        : base(false, false)
    {
        Title = SR.Login_Certificate_Management_Title;

        var import = new ToolbarItem
        {
            Text = SR.Login_Certificate_Management_Import,
            IconImageSource = ImageHelper.Toolbar.Add,
            Command = new Command(async () =>
            {
                // Import.List resolves to the import namespace's List class, because this
                // namespace declares its own List.
                await Navigation.PushAsync<Import.List>(false).ConfigureAwait(false);
            })
        };

        // Inserting at index 0 puts Import ahead of any toolbar items already present, while
        // Remove below is appended last.
        ToolbarItems.Insert(0, import);

        var remove = new ToolbarItem
        {
            Text = SR.Login_Certificate_Management_Remove,
            IconImageSource = "assets/all/toolbar/toolbar_cancel.png",
            Command = new Command(() =>
            {
                // Every stored certificate is removed at once with no confirmation prompt. The
                // refresh then rebuilds the rows.
                CertificateStorage.RemoveAllCertificates();
                RefreshCommand?.Execute(null);
            })
        };

        ToolbarItems.Add(remove);
    }

    protected override void BindModel()
    {
        SetSourceItems(Model.Certificates.Connect().MyTransform(x => new ListItem(x, this)));
        base.BindModel();
    }
}

public class ListItem : DetailsListItemBase
{
    public ListItem(X509Certificate2 cert, List vm)
    {
        // Passing false reads the subject's name, not the issuer's.
        var name = cert.GetNameInfo(X509NameType.SimpleName, false);
        Text = name;
        // NotAfter is the certificate's expiry as a DateTime, inserted into the resource format
        // string's placeholder.
        Details = string.Format(SR.Login_Certificate_Management_ValidUntil, cert.NotAfter);
        AddContextAction(new MenuItem
        {
            Text = SR.Login_Certificate_Management_Remove,
            IsDestructive = true,
            Command = new Command(async () =>
            {
                try
                {
                    var p = await UserDialogsHelper.Confirm(SR.Login_Certificate_Management_DoYouReallyWantToRemove).ConfigureAwait(true);

                    // If the user declines, the store and the list stay unchanged.
                    if (p)
                    {
                        CertificateStorage.RemoveCertificate(cert);
                        vm.RefreshCommand?.Execute(null);
                    }
                }
                catch (Exception)
                {
                    // Exceptions from the confirm dialog or from the removal are both swallowed
                    // into this single toast.
                    UserDialogsHelper.ToastError(SR.Login_Certificate_Management_FailedToRemove, 2000);
                }
            })
        });
    }
}

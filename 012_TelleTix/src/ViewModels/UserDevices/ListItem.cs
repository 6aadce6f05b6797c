/*
 * Shows the user's registered devices as a list and a details page, both able to delete a device.
 * List binds the user's device collection through DynamicData, wraps each entry in a ListItem and
 * sorts newest activity first. It also re-runs its refresh command whenever the app resumes. A
 * list row opens Details for its device. Deleting from a row's context menu asks for confirmation
 * and then refreshes the list. Deleting from Details asks for confirmation and then closes that
 * page.
 */
using App.Core.Data;
using App.Utils.Extensions;
using IO.Swagger.Model;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TelleTix.Cells;
using TelleTix.Core;
using TelleTix.Core.Model;
using TelleTix.Models;
using TelleTix.Pages;
using TelleTix.Views;
using TelleTix.Extensions;
using Xamarin.Forms;
using IO.Swagger.Api;
using TelleTix.Core.Dialogs;
using Resx;
using System.Reactive.Linq;
using DynamicData;

namespace TelleTix.ViewModels.UserDevices
{
    /// <summary>
    /// One list row per device; it keeps the source record in Item for sorting, navigation and
    /// deletion.
    /// </summary>
    public class ListItem : DetailsListItemBase
    {
        private string _currentText;
        public TalvoTorWebModelsUserDevicesDeviceInfo Item { get; set; }

        public string CurrentText
        {
            get => _currentText;
            set => SetProperty(ref _currentText, value);
        }

        public ListItem(TalvoTorWebModelsUserDevicesDeviceInfo p, QuaritroUserModel user, System.Windows.Input.ICommand refreshCommand)
        {
            // Only the current device gets this label; for other devices CurrentText stays null.
            if (p.IsCurrent)
            {
                CurrentText = SR.UserDevices_Details_ThisDevice;
            }
            // The row text falls back to "Unknown device" when the name is null or empty.
            FormattedTextFunc = () => new FormattedString
            {
                Spans =
                {
                    new Span { Text = !string.IsNullOrEmpty(p.DeviceName) ? p.DeviceName : "Unknown device" }
                }
            };
            // The IP span is tappable and opens LastIpLink; the OS follows as plain text.
            FormattedDetailsFunc = () => new FormattedString
            {
                Spans =
                {
                    new Span { Text = "IP: " },
                    new Span { Text = p.LastIp, TextColor = GuiHelper.Colors.LinkColor, GestureRecognizers = { new TapGestureRecognizer { Command = NavigationHelper.OpenUri(p.LastIpLink) } } },
                    new Span { Text = " Os: " },
                    new Span { Text = p.Os }
                }
            };
            DateText = p.LastActive.LocalPrettify();
            // When an app icon exists it becomes the main image and the OS icon becomes the status
            // badge; otherwise the OS icon is the main image and no badge is set.
            var f = p.GetAppIcon();
            if (f is null)
            {
                ImagePath = p.GetOsIcon();
            }
            else
            {
                ImagePath = f;
                StatusImage = p.GetOsIcon();
            }
            Item = p;
            // The delete action is added only when the server marks the device as deletable.
            if (p.CanDelete)
            {
                AddContextAction(new MenuItem
                {
                    Text = SR.UserDevices_Details_Delete,
                    IsDestructive = true,
                    Command = new ApiCallCommand(async () =>
                    {
                        // Declining the confirmation does nothing. After a delete, the list's
                        // refresh command runs with a null parameter so the list reloads.
                        if (await UserDialogsHelper.Confirm(SR.UserDevices_Details_DoYouReallyWantToDelete).ConfigureAwait(true))
                        {
                            await user.UserDevices.Delete(Item).ConfigureAwait(true);
                            refreshCommand.Execute(null);
                        }
                    })
                });
            }
        }

        protected override Task Navigate()
        {
            // Item is assigned to the Details view model through the activate action when the page
            // is pushed.
            return Navigation.PushAsync<Details>(activateAction: (v, page) => v.Item = Item, animated: false);
        }
    }

    [RegisterViewAttribite(typeof(ListPage<TemplateSelector<UserDeviceListCell>>))]
    public class List : ListViewModelBase<ListItem, DependeniesModel>
    {
        private readonly QuaritroUserModel _user;

        public List(QuaritroUserModel user, global::App.Core.Model.AppModel app)
            : base(addRefreshToolbarItem: false)
        {
            _user = user;
            // Every app resume executes RefreshCommand. The subscription is wrapped with an
            // unsubscribe delegate that detaches it from OnAppResume.
            app.OnAppResume += global::App.Utils.WeakEventHandler.Wrap<EventArgs, global::App.Core.Model.AppModel>((s, e) => RefreshCommand.Execute(null), app, (m, h) => m.OnAppResume -= h);
            Title = SR.UserDevices_List_Title;
            UpdateType = 200;
            Model.AddDeps(_user.UserDevices);
            // Adds a QR-code toolbar item at position 0 that opens the QrToken page.
            AddToolbarItem(0,
                SR.QrCode_Title,
                "assets/all/toolbar/toolbar_qrcode.png",
                new Command(
                    async () =>
                    {
                        await Navigation.PushAsync<QrToken>(animated: false).ConfigureAwait(false);
                    }
                    )
                );
        }

        protected override void BindModel()
        {
            // Each device from the change stream becomes a new ListItem bound to this list's
            // RefreshCommand. Rows are ordered by LastActive descending, most recent first.
            SetSourceItems(_user.UserDevices
               .Connect()
               .Transform(p => new ListItem(p, _user, RefreshCommand))
                .Sort(DynamicData.Binding.SortExpressionComparer<ListItem>.Descending(x => x.Item.LastActive))
               );
            // The base binding runs only after the source items are set.
            base.BindModel();
        }
    }

    [RegisterViewAttribite(typeof(DetailsListPage<TelleTixDetailsListPageCellTemplateSelector>))]
    public class Details : DetailsViewModelBase
    {
        private readonly Command _removeCommand;
        /// <summary>
        /// True while a delete is in progress; the command's can-execute check returns false during
        /// that time.
        /// </summary>
        private bool _isRejecting;


        public TalvoTorWebModelsUserDevicesDeviceInfo Item { get; set; }

        public Details(QuaritroUserModel user)
        {
            Title = SR.UserDevices_Details_Title;
            _removeCommand = new ApiCallCommand(this, async () =>
            {
                try
                {
                    if (await Dialogs.Confirm(SR.UserDevices_Details_DoYouReallyWantToDelete).ConfigureAwait(true))
                    {
                        // Setting the flag and raising ChangeCanExecute before the awaited delete
                        // stops a second tap from starting another request.
                        _isRejecting = true;
                        _removeCommand.ChangeCanExecute();
                        await user.UserDevices.Delete(Item).ConfigureAwait(true);
                        // The details page closes only after the delete succeeds.
                        await Navigation.RemoveAsync(this, animated: true).ConfigureAwait(true);
                    }
                }
                finally
                {
                    // Runs after a failure or a declined confirmation as well, so the button
                    // always becomes usable again.
                    _isRejecting = false;
                    _removeCommand.ChangeCanExecute();
                }
            }, _ => !_isRejecting
            );
        }

        /// <summary>
        /// Appends only non-empty optional fields; Item must be set before this runs.
        /// </summary>
        protected override Task LoadData(Api.Core.ApiRequestMode mode)
        {
            if (!string.IsNullOrEmpty(Item.App))
            {
                Fields.Add(new Controls.Models.DetailsFields.ImageField(Item.GetAppIcon(), SR.UserDevices_Details_App, Item.App));
            }
            if (!string.IsNullOrEmpty(Item.Os))
            {
                Fields.Add(new Controls.Models.DetailsFields.ImageField(Item.GetOsIcon(), SR.UserDevices_Details_Os, Item.Os));
            }
            if (!string.IsNullOrEmpty(Item.DeviceName))
            {
                Fields.Add(new Controls.Models.DetailsFields.DetailsField(SR.UserDevices_Details_DeviceName, Item.DeviceName));
            }
            if (!string.IsNullOrEmpty(Item.Manufacturer))
            {
                Fields.Add(new Controls.Models.DetailsFields.DetailsField(SR.UserDevices_Details_Manufacturer, Item.Manufacturer));
            }
            if (!string.IsNullOrEmpty(Item.Model))
            {
                Fields.Add(new Controls.Models.DetailsFields.DetailsField(SR.UserDevices_Details_Model, Item.Model));
            }
            if (!string.IsNullOrEmpty(Item.Location))
            {
                Fields.Add(new Controls.Models.DetailsFields.DetailsField(SR.UserDevices_Details_Location, Item.Location));
            }
            // A linked IP row is used when a link exists, a plain IP row when only the address
            // exists, and no row when neither is present.
            if (!string.IsNullOrEmpty(Item.LastIpLink))
            {
                Fields.Add(new Controls.Models.DetailsFields.UriDetailsField(SR.UserDevices_Details_Ip, Item.LastIp, Item.LastIpLink));
            }
            else if (!string.IsNullOrEmpty(Item.LastIp))
            {
                Fields.Add(new Controls.Models.DetailsFields.DetailsField(SR.UserDevices_Details_Ip, Item.LastIp));
            }
            // Last-active and created times are always shown, in local time.
            Fields.Add(new Controls.Models.DetailsFields.DetailsField(SR.UserDevices_Details_LastActive, Item.LastActive.FormatLocal()));
            Fields.Add(new Controls.Models.DetailsFields.DetailsField(SR.UserDevices_Details_Created, Item.Created.FormatLocal()));

            // The delete toolbar item appears only for deletable devices.
            if (Item.CanDelete)
            {
                ToolbarItems.Add(new ToolbarItem
                {
                    Text = SR.UserDevices_Details_Delete,
                    IconImageSource = "assets/all/toolbar/toolbar_delete.png",
                    Command = _removeCommand
                });
            }
            return Task.CompletedTask;
        }
    }
}

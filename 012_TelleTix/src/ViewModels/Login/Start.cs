using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Api.Core;
using App.Core.Model;
using App.Core.Security;
using Resx;
using TelleTix.Core.Logging;
using TelleTix.Pages;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Login
{
    /// <summary>
    /// The login start. With no account signed in it is the welcome screen (sign in with a
    /// password, register); with accounts it lists them (tap to switch, the right icon signs that
    /// one off) above the ways to sign in another account.
    /// </summary>
    [RegisterViewAttribite(typeof(Views.Login.Start))]
    public class Start : DataViewModelBase
    {
        private readonly AppModel _model;
        private readonly UserManager _um;
        private readonly ToolbarItem _logoffAll;
        private bool _anyUserLogged;

        public Start(AppModel model, UserManager um)
        {
            _model = model;
            _um = um;

            Title = SR.Login_Index_Title;

            LoginPassCommand = new Command(async () => await Navigation.PushAsync<Password>().ConfigureAwait(false));
            RegisterCommand = new Command(async () => await Navigation.PushAsync<Registration.Index>().ConfigureAwait(false));

            _logoffAll = new ToolbarItem
            {
                Text = SR.Logoff_LogoffAll,
                IconImageSource = ImageHelper.Toolbar.Logoff,
                Order = ToolbarItemOrder.Secondary,
                Command = new Command(async () => await LogoffAll().ConfigureAwait(false)),
            };

            Fill();
        }

        public bool AnyUserLogged
        {
            get => _anyUserLogged;
            private set => SetProperty(ref _anyUserLogged, value);
        }

        public ObservableCollection<Group<ActionListItem>> Groups { get; } = new ObservableCollection<Group<ActionListItem>>();

        public ICommand LoginPassCommand { get; }

        public ICommand RegisterCommand { get; }

        protected override Task LoadData(ApiRequestMode mode)
        {
            Device.BeginInvokeOnMainThread(Fill);
            return Task.CompletedTask;
        }

        private void Fill()
        {
            var wmids = _um.LoggedWmids ?? new string[0];
            AnyUserLogged = wmids.Length != 0;
            UpdateToolbarItemVisibility(_logoffAll, AnyUserLogged);

            Groups.Clear();
            if (!AnyUserLogged)
                return;

            var users = new Group<ActionListItem>(wmids.Select(wmid => new ActionListItem
            {
                Text = wmid,
                ImagePath = ImageExtensions.GetCorrIcon(wmid),
                NavigateCommand = new Command(async () => await SwitchTo(wmid).ConfigureAwait(false)),
                RightImagePath = ImageHelper.Icons.Logoff,
                RightImageCommand = new Command(async () => await Logoff(wmid).ConfigureAwait(false)),
            }))
            {
                Title = SR.Login_Index_CurrentUsers
            };

            var other = new Group<ActionListItem>(new[]
            {
                new ActionListItem<Password>(SR.Login_Index_LoginPassword) { ImagePath = ImageHelper.Login.Password },
                new ActionListItem<LoginViewModel>(SR.Login_Start_WmLoginBtn) { ImagePath = ImageHelper.Login.WmLogin },
                new ActionListItem(SR.Login_Index_ScanWebProQr, ImageHelper.Login.QrCode,
                    NavigationHelper.SimpleQrScanPage(text => LoginToken.NavigateQrTokenAppScheme(text), bottomText: SR.Login_Index_ScanWebProQr_BottomText)),
                new ActionListItem<CertManagement.List>(SR.Login_Certificate_Management_Title) { ImagePath = ImageHelper.Login.Certficate },
                new ActionListItem<ClassicKeysManagement.List>(SR.Login_Classic_Title) { ImagePath = ImageHelper.Login.WinPro },
                new ActionListItem<Registration.Index>(SR.Login_Start_Registration) { ImagePath = ImageHelper.Actions.Users },
            })
            {
                Title = SR.Login_Index_LoginOtherUser
            };

            Groups.Add(users);
            Groups.Add(other);
        }

        private async Task SwitchTo(string wmid)
        {
            // The account on screen is only left when another one is picked.
            if (wmid == _model.CurrentUser?.UserName)
            {
                await Navigation.RemoveAsync(this).ConfigureAwait(false);
                return;
            }

            await _model.SwitchUser(wmid).ConfigureAwait(false);
        }

        private async Task Logoff(string wmid)
        {
            if (!await Dialogs.Confirm(string.Format(SR.Logoff_ConfirmIntroTemplate, wmid)).ConfigureAwait(true))
                return;

            try
            {
                await _model.LogoffUser(wmid, false).ConfigureAwait(true);
            }
            catch (Exception e)
            {
                Logger.Exception(this, e);
                await Dialogs.Alert(SR.Logoff_ErrorWhileLoggingOff).ConfigureAwait(true);
            }

            Fill();
        }

        private async Task LogoffAll()
        {
            if (!await Dialogs.Confirm(SR.Logoff_ConfirmIntroAll).ConfigureAwait(true))
                return;

            try
            {
                await _model.LogoffAll(false).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                Logger.Exception(this, e);
                await Dialogs.Alert(SR.Logoff_ErrorWhileLoggingOff).ConfigureAwait(false);
            }
        }
    }
}

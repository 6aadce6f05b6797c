using System;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using App.Core.DevicePlatform;
using App.Core.Extensions;
using App.Core.Geolocation;
using App.Utils.Extensions;
using IO.Swagger.Api;
using IO.Swagger.Client;
using IO.Swagger.Model;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Extensions;
using TelleTix.Core.Ioc;
using TelleTix.Core.Model;
using TelleTix.Core.Mvvm;
using TelleTix.ViewModels;
using TelleTix.ViewModels.WmToPurse;


namespace TelleTix.ViewModels.QrCode
{

    public class WmidQrCodeHandler : BarCodeHandler
    {
        public override async Task<bool> Handle(string text)
        {
            // The anchored pattern requires exactly twelve digits and nothing else, e.g.
            // "123456789012" matches while "12345678901" and "123456789012a" do not.
            if (Regex.IsMatch(text, "^\\d{12}$", RegexOptions.Compiled))
            {
                NavigationHelper.CreateNavigateWmidCommand(text).Execute(null);
                return true;
            }

            return false;
        }
    }

    public class PurseQrCodeHandler : BarCodeHandler
    {
        private readonly ViewModelNavigation _nav;

        public PurseQrCodeHandler(ViewModelNavigation nav)
        {
            _nav = nav;
        }

        public override async Task<bool> Handle(string text)
        {
            // One letter from this fixed set followed by exactly twelve digits, e.g.
            // "Z123456789012"; without IgnoreCase a lowercase "z123456789012" does not match.
            if (Regex.IsMatch(text, @"^[ZRXGULVKYEBCDHPFTS]\d{12}$", RegexOptions.Compiled))
            {
                // The whole scanned text becomes the destination purse in the transfer screen's
                // data source.
                await _nav.PushAsync<WmToPurse.Index>((vm, page) => vm.DataSource = new WmToPurseDataSource { ToPurse = text }, animated: false).ConfigureAwait(false);
                return true;
            }

            return false;
        }
    }

    public class EnumQrCodeHandler : BarCodeHandler
    {
        private readonly ViewModelNavigation _nav;

        public EnumQrCodeHandler(ViewModelNavigation nav)
        {
            _nav = nav;
        }

        public override async Task<bool> Handle(string text)
        {
            var uri = new Uri(text);
            // The scheme check ignores case, and the original text rather than the parsed Uri is
            // handed to the platform.
            if (!uri.Scheme.Equals("enum", StringComparison.OrdinalIgnoreCase))
                return false;

            Resolver.Resolve<IDevicePlatform>().OpenUri(text);
            return true;
        }
    }

    public class SmartlockQrCodeHandler : BarCodeHandler
    {
        private readonly ViewModelNavigation _nav;

        public SmartlockQrCodeHandler(ViewModelNavigation nav)
        {
            _nav = nav;
        }

        public override async Task<bool> Handle(string text)
        {
            var uri = new Uri(text);
            if (!uri.Scheme.Equals("smartlock", StringComparison.OrdinalIgnoreCase)
                || !uri.Host.Equals("open", StringComparison.OrdinalIgnoreCase))
                return false;

            var param = uri.Query.ParseQueryString();
            // This parse runs before the try block, so a missing or non-numeric lock_id throws out
            // of Handle instead of reaching the ApiException handler.
            var lockId = int.Parse(param["lock_id"]);
            var code = param["code"];
            try
            {
                var location = await GetLocation().ConfigureAwait(true);
                var authModel = Resolver.Resolve<QuaritroUserModel>();
                // Coordinates start at 0.0 and are replaced only when a location came back, so a
                // denied, cancelled or failed lookup still sends the callback with zeros.
                var body = new TalvoTorWebModelsSmartlockCallbackModel(code, lockId, 0.0, 0.0);
                if (location != null)
                {
                    body.Lat = location.Latitude;
                    body.Lon = location.Longitude;
                }

                await ((global::App.Core.UserModel)authModel).Execute<ISmartlockApi>(
                    new TalvoTor.Api.Requests.Smartlock.CallbackRequest(body)
                ).ConfigureAwait(true);
            }
            catch (ApiException ex)
            {
                // API errors go to the Handle extension, and the method still returns true because
                // the link was recognized.
                await ex.Handle();
            }

            return true;
        }

        /// <summary>
        /// Every path other than a successful lookup returns null (no permission, user cancel, null
        /// result, any exception), and the finally block hides the loading dialog on each path.
        /// </summary>
        private async Task<Xamarin.Essentials.Location> GetLocation()
        {
            var dialog = TelleTix.Core.Ioc.Resolver.Resolve<IUserDialog>();
            var permissions = TelleTix.Core.Ioc.Resolver.Resolve<IPermissions>();
            var geo = TelleTix.Core.Ioc.Resolver.Resolve<IGeolocator>();
            var cts = new CancellationTokenSource();

            // The dialog's cancel action cancels cts; the resulting OperationCanceledException,
            // whether from the token checks or the geolocator, is swallowed below.
            var progress = dialog.Loading(Resx.SR.Chat_Checkin_DeterminingLocation, () => cts.Cancel());
            try
            {
                var hasPermission = await permissions.CheckAnyLocationPermission(
                    Resx.SR.Settings_CheckIn_LocationPermissonReason,
                    Resx.SR.Settings_CheckIn_LocationDenied
                ).ConfigureAwait(true);
                if (!hasPermission)
                {
                    dialog.ToastError(Resx.SR.Chat_Checkin_LocationPermissionRequired);
                    return null;
                }

                // The loading dialog is shown only after permission is granted, so the permission
                // prompt appears without it.
                progress.Show();
                var ct = cts.Token;
                ct.ThrowIfCancellationRequested();

                var location = await geo.GetLocationIfGranted(15000, ct).ConfigureAwait(true);
                // This second check catches a cancel that arrived while the lookup was finishing,
                // discarding that result.
                ct.ThrowIfCancellationRequested();

                if (location == null)
                {
                    TelleTix.Core.LogHelper.Checkin.Info(this, "failed to get position, location is null");
                    return null;
                }

                progress.Hide();
                return location;
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception ex)
            {
                TelleTix.Core.LogHelper.Checkin.Exception(this, ex);
            }
            finally
            {
                progress.Hide();
            }

            return null;
        }
    }
}

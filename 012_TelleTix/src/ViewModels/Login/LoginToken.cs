/*
 * Logs in with a token taken from a scanned QR scheme string. The static NavigateQrTokenAppScheme
 * checks that the scheme is a "qrtoken" one with a GUID token, then pushes this view model with
 * Token set. If any of that fails, it shows an error toast instead. LoadData starts a vendor
 * check, sends the token login request with the check result and keeps the response in _res.
 * SubmitAction then passes that response to a LoginConfirmation page and removes this page.
 */
using App.Core;
using App.Core.Exceptions;
using App.Core.Security;
using App.Core.VendorChecks;
using App.Utils.Extensions;
using IO.Swagger.Model;
using System;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using Resx;
using TelleTix.Core;
using TelleTix.Core.AppScheme;
using TelleTix.Pages;
using TalvoTor.Api.Requests.Login;
using Xamarin.Forms;
using TelleTix.Core.Ioc;
using TelleTix.Core.Mvvm;

namespace TelleTix.ViewModels.Login
{
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class LoginToken : FormViewModelBase
    {
        public Guid Token { get; set; }

        /// <summary>
        /// Created once per instance, so StartVendorCheck and the later GetCheck in LoadData use
        /// the same key.
        /// </summary>
        private readonly String _vendorCheckNonce = Guid.NewGuid().ToString();
        
        private readonly UserManager _um;
        private readonly VendorCheckHelper _vc;
        private TalvoTorWebModelsLoginLoginResult _res;

        public LoginToken(UserManager um, VendorCheckHelper vc)
        {
            _um = um;
            _vc = vc;

            Title = SR.Login_Index_Title;
        }

        public static async Task NavigateQrTokenAppScheme(String x)
        {
            // Any exception in this block, including one from navigation, is swallowed and ends in
            // the same toast as a wrong scheme type or a bad token.
            try
            {
                var data = new QuaritroSchemeData(x);

                if (data.Type == "qrtoken")
                {
                    if (!String.IsNullOrEmpty(data.Parameters.GetValue("token")) && Guid.TryParse(data.Parameters["token"], out var guid))
                    {
                        await Resolver.Resolve<ViewModelNavigation>().PushAsync<LoginToken>(activateAction: (vm, p) =>
                        {
                            vm.Token = guid;
                        }).ConfigureAwait(false);

                        // Only a successful push returns here; every other path falls through to
                        // the error toast.
                        return;
                    }
                }
            }
            catch
            {
                //ignored
            }

            ViewModelBase.Dialogs.ToastError(SR.CryptoWithdraw_Index_InvalidScannedText);
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            _vc.StartVendorCheck(_vendorCheckNonce);

            var req = new LoginTokenRequest(Token);

            // A null check result leaves VendorCheck unset, and the request is still sent.
            var vendorCheckResult = await _vc.GetCheck(_vendorCheckNonce).ConfigureAwait(true);
            if (vendorCheckResult != null)
            {
                req.VendorCheck = new TalvoTorWebModelsVendorCheckModel(Type: vendorCheckResult.Type, Data: vendorCheckResult.Data);
            }

            var r = await NoUserModel.Instance.Execute(req).ConfigureAwait(true);

            // Throwing here stops the load before _res is assigned, so a wmid that is already in
            // the session list never reaches SubmitAction.
            if (_um.LoggedWmids.Contains(r.Wmid))
            {
                throw new ViewModelInitException(SR.Login_Token_WmidAlreadyLoggedIn);
            }

            _res = r;

            // Runs the form's main action, if one is bound, as soon as the result is stored,
            // without waiting for user input.
            MainActionCommand?.Execute(null);
        }


        protected override async Task SubmitAction()
        {
            try
            {
                await Navigation.PushAsync<LoginConfirmation>((vm, p) =>
                {
                    vm.WmidValue = _res.Wmid;
                    vm.ConfirmationMethods = (Api.Portable.Core.ConfirmationMethods)_res.ConfirmationMethods;
                    vm.OperationId = _res.ConfirmationCtxId;
                    vm.Reason = _res.ConfirmationReason;
                    vm.TokenType = "Token";
                    vm.AddSuccessCallback(async () =>
                    {
                        await Navigation.RemoveAsync(this).ConfigureAwait(true);
                    });

                }).ConfigureAwait(true);
            }
            finally
            {
                // The finally block removes this page whether or not the push throws.
                await Navigation.RemoveAsync(this).ConfigureAwait(false);
            }
        }
    }
}

/*
 * Runs a login form that takes a login and a password and signs the user in. The constructor
 * builds the fields, offers the logins already signed in on this device as picks, and starts a
 * device vendor check under a fresh nonce. On submit, FindWmids asks the server which accounts
 * match. If the server demands a captcha, the captcha field appears and the submit stops until the
 * user tries again. One match signs in at once, and several matches open a WmidSelect list.
 * DoLoginPass attaches the vendor check result, then either opens a confirmation page or stores
 * the returned tokens as a new user.
 */
using App.Core;
using App.Core.DevicePlatform;
using App.Core.Extensions;
using App.Core.Model;
using App.Core.VendorChecks;
using Api.Core;
using Api.Core.Exceptions;
using IO.Swagger.Client;
using IO.Swagger.Model;
using Resx;
using System;
using System.Linq;
using System.Threading.Tasks;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Extensions;
using TelleTix.Core.Login;
using TelleTix.Pages;
using TelleTix.ViewModels.Registration;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Login
{
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Password : FormViewModelBase
    {
        readonly ICertificateLogin _certificate;
        readonly HintTextField _wmid;
        readonly InputField _password;
        private readonly SwitchField _betaUrl;
        readonly AppModel _model;
        readonly VendorCheckHelper _vc;
        /// <summary>
        /// Created once per view model. The same value goes to StartVendorCheck and GetCheck, so
        /// every sign-in from this page collects the check started in the constructor.
        /// </summary>
        readonly string _vendorCheckNonce;
        readonly InlineCaptcha _captcha;
        readonly global::App.Core.Settings.ICommonClientSettings _cs;
        /// <summary>
        /// Set to true the first time the server asks for a captcha and never cleared here, so
        /// every later FindWmids call sends the captcha key and answer.
        /// </summary>
        bool _captchaRequired;

        /// <summary>
        /// Prefill values applied by LoadData. Each one replaces its field's content only when it
        /// is non-empty.
        /// </summary>
        public string Wmid { get; set; }
        public string Pwd { get; set; }

        /// <summary>
        /// The login (WMID, phone or email; the accounts signed in on this device are offered) and
        /// the password; the captcha joins the form when the server asks for one.
        /// </summary>
        public Password(AppModel model, VendorCheckHelper vc, global::App.Core.Settings.ICommonClientSettings cs, global::App.Core.Security.UserManager um)
        {
            _model = model;
            _vc = vc;
            _cs = cs;
            Title = SR.Login_Password_Title;
            SubmitButtonText = SR.Login_Password_Login;

            _wmid = new HintTextField
            {
                Placeholder = SR.Login_Password_Login_Hint,
                Title = SR.Login_Password_Wmid_SelectorTitle,
                ButtonText = SR.Login_Password_Wmid_ButtonText
            };
            // Each remembered login becomes a picker item whose value and search text are the
            // login itself. Picking it calls OnWmidSelect, which copies it into the field.
            _wmid.UpdateValues(um.LoggedWmids.Select(x => new PickerListItem(x, null, x, new[] { x }, null, OnWmidSelect)));
            _password = new InputField { Placeholder = SR.Login_Password_Password, IsPassword = true };
            _password.Changed += Password_Changed;
            // Created hidden and not yet on the form. FindWmids adds it only when the server
            // reports that a captcha is required.
            _captcha = new InlineCaptcha(global::App.Core.NoUserModel.Instance) { Visible = false };
            AddField(_wmid);
            AddField(_password);

            // The device check runs while the user types, and the sign-in waits for it.
            _vendorCheckNonce = Guid.NewGuid().ToString();
            _vc.StartVendorCheck(_vendorCheckNonce);
        }


        ToolbarItem _devMenu;

        void SyncDevMenuToolbar(bool show)
        {
            if (show) AddToolbarItem(_devMenu);
            else RemoveToolbarItemIfAdded(_devMenu);
        }


        void _betaUrl_Changed(object sender, EventArgs e)
        {
            _cs.BetaUrl = _betaUrl.Value;
        }


        void OnWmidSelect(string wmid)
        {
            _wmid.Value = wmid;
        }

        void Password_Changed(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_password.Value)) return;
            // Cuts long input to 30 characters: a pasted 35-character password keeps only its
            // first 30.
            if (_password.Value.Length > 30)
            {
                _password.Value = _password.Value.Substring(0, 30);
            }
        }

        protected override Task LoadData(ApiRequestMode mode)
        {

            if (!string.IsNullOrEmpty(Wmid))
            {
                _wmid.Value = Wmid;
            }
            if (!string.IsNullOrEmpty(Pwd))
            {
                _password.Value = Pwd;
            }
            // The cursor goes to the login field when it is still empty, and to the password
            // otherwise.
            if (string.IsNullOrEmpty(_wmid.Value))
            {
                _wmid.Focus();
            }
            else
            {
                _password.Focus();
            }
            return Task.CompletedTask;
        }

        protected override async Task SubmitAction()
        {
            var wmids = await FindWmids().ConfigureAwait(true);
            // A null result means a captcha was just requested, so the form is only re-enabled and
            // the user must submit again.
            if (wmids != null)
            {
                if (wmids.Count == 1)
                {
                    await DoLoginPass(wmids[0].Wmid, _password.Value).ConfigureAwait(true);
                }
                else
                {
                    // Accounts with an activity date come first, newest first, and ties are broken
                    // by Nick and then Wmid. For example, X with no date, Y older and Z newer are
                    // shown as Z, Y, X.
                    var items = wmids.OrderByDescending(x => x.LastActivityDate.HasValue).ThenByDescending(x => x.LastActivityDate).ThenBy(x => x.Nick).ThenBy(x => x.Wmid);
                    await Navigation.PushAsync<WmidSelect>((vm, p) =>
                    {
                        vm.SearchPlaceholder = SR.Search_Placeholder;
                        vm.Title = SR.Registration_Index_SelectWmid;
                        vm.SearchVisible = true;
                        // A tap signs in with the chosen login and the password now in the field.
                        // The list page is passed along so a confirmed login can also remove it.
                        // Errors are handled here because the tap runs outside SubmitAction.
                        vm.SetItems(items.Select(x => (PickerListItem)new RegisteredUserPickerListItem(x, async c =>
                        {
                            try
                            {
                                await DoLoginPass(c, _password.Value, vm).ConfigureAwait(true);
                            }
                            catch (ApiCallException ex)
                            {
                                await ex.Handle().ConfigureAwait(false);
                            }
                        })).ToList());
                    }).ConfigureAwait(true);
                }
            }
            // Reached only when no exception escapes the calls above.
            EnableForm();
        }

        async Task<System.Collections.Generic.List<IO.Swagger.Model.TalvoTorWebModelsRegistrationRegistrationUser>> FindWmids()
        {
            var wmid = _wmid.Value;
            var pass = _password.Value;

            var cc = new TalvoTor.Api.Requests.Login.FindUserByLoginPassRequest(wmid, pass);
            if (_captchaRequired)
            {
                cc.CaptchaKey = _captcha.ConfirmationId;
                cc.CaptchaValue = _captcha.Value;
            }
            try
            {
                var aa = await global::App.Core.NoUserModel.Instance.Execute(cc).ConfigureAwait(true);

                // A captcha field is added only if the form lacks one, so repeat requests add no
                // duplicates. Init loads a challenge, and the null return tells SubmitAction to
                // stop.
                if (aa.CaptchaRequired)
                {
                    _captchaRequired = true;
                    if (!FormContains(_captcha))
                    {
                        AddField(_captcha);
                    }
                    await _captcha.Init();
                    _captcha.Visible = true;
                    return default;
                }
                else return aa.Users;
            }
            catch (ApiException)
            {
                // Clears the answer and loads a new challenge, so the next attempt starts fresh,
                // then rethrows for the caller to handle.
                if (_captchaRequired)
                {
                    _captcha.Value = default;
                    await _captcha.Init();
                }
                throw;
            }
        }

        async Task DoLoginPass(string wmid, string pwd, WmidSelect removeVm = null)
        {
            var req = new TalvoTor.Api.Requests.Login.LoginPasswordRequest(wmid, pwd);
            // Waits for the check started in the constructor. With a null result the request is
            // sent without VendorCheck.
            var vendorCheck = await _vc.GetCheck(_vendorCheckNonce).ConfigureAwait(true);
            if (vendorCheck != null)
            {
                req.VendorCheck = new TalvoTorWebModelsVendorCheckModel(vendorCheck.Type, vendorCheck.Data);
            }
            var lr = await global::App.Core.NoUserModel.Instance.Execute(req).ConfigureAwait(true);

            // The login needs a further confirmation step, which gets the response's login,
            // methods, context id and reason. Once it succeeds, this page is removed, and so is
            // the list page when the login came through it.
            if (lr.ConfirmationRequired)
            {
                await Navigation.PushAsync<LoginConfirmation>((vm, p) =>
                {
                    vm.WmidValue = lr.Wmid;
                    vm.ConfirmationMethods = (Api.Portable.Core.ConfirmationMethods)lr.ConfirmationMethods;
                    vm.OperationId = lr.ConfirmationCtxId;
                    vm.Reason = lr.ConfirmationReason;
                    vm.TokenType = "Token";
                    vm.AddSuccessCallback(async () =>
                    {
                        await Navigation.RemoveAsync(this).ConfigureAwait(true);
                        if (removeVm != null) await Navigation.RemoveAsync(removeVm).ConfigureAwait(false);
                    });
                }, false).ConfigureAwait(false);

            }
            else
            {
                // No confirmation is needed, so the returned access and refresh tokens are stored
                // as a new user.
                await _model.AddUser(new UserData(lr.Token, lr.Wmid, "Token", "WMID", lr.RefreshToken)).ConfigureAwait(false);
            }
        }
    }
}

/*
 * Runs the first step of registration: a form with one phone field whose submit sends the cleaned
 * number to the registration initiate API without a signed-in user. If the reply asks for a
 * captcha, an inline captcha field is added, loaded and shown, and the user submits again with its
 * key and answer. Otherwise it opens SmsConfirm and passes a RegistrationContext built from the
 * reply and the phone. The form is disabled in the constructor and enabled in LoadData.
 */
using System;
using System.Threading.Tasks;
using Api.Core;
using App.Core;
using App.Core.Validation;
using App.Utils.Extensions;
using IO.Swagger.Api;
using IO.Swagger.Client;
using IO.Swagger.Model;
using TalvoTor.Api.Requests.Registration;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Mvvm;
using TelleTix.Pages;
using Xamarin.Forms;
using static TelleTix.Controls.Models.FormFields.FormInputField;

namespace TelleTix.ViewModels.Registration
{
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Index : FormViewModelBase
    {
        readonly HintedInputField _phone;
        readonly InlineCaptcha _captcha;

        /// <summary>
        /// This is set when the server first asks for a captcha and is never cleared. From then on,
        /// every submit sends the captcha key and value.
        /// </summary>
        bool _captchaRequired;

        public Index()
        {
            Title = Resx.SR.Registration_Index_Title;

            _phone = new HintedInputField
            {
                Label = Resx.SR.Registration_Index_Phone,
                MaxLength = 20,
                KeyboardType = Keyboard.Telephone,
                Hint = Resx.SR.Registration_Index_Phone_Hint
            };

            _phone.ButtonVisible = false;

            _phone.SetValidator(new PhoneNumberValidator(true, Resx.SR.Validation_IncorrectValue));

            AddField(_phone);

            // The captcha is built hidden up front. It joins the form only when the server first
            // requires it.
            _captcha = new InlineCaptcha(NoUserModel.Instance)
            {
                Visible = false
            };

            // Input stays off until LoadData focuses the phone field and enables the form.
            DisableForm();
        }

        #region Load

        protected override Task LoadData(ApiRequestMode mode)
        {
            _phone.Focus();

            EnableForm();

            return Task.CompletedTask;
        }

        #endregion

        protected override async Task SubmitAction()
        {
            try
            {
                // The same cleaned number goes into the request and later into the context for
                // SmsConfirm.
                var phone = _phone.Value.CleanPhoneNumber();

                var model = new TalvoTorWebModelsRegistrationRegistrationInitiateModel
                {
                    Phone = phone
                };

                if (_captchaRequired)
                {
                    model.CaptchaKey = _captcha.ConfirmationId;
                    model.CaptchaValue = _captcha.Value;
                }

                var result = await NoUserModel.Instance.Execute<TalvoTorWebModelsRegistrationInitiateResult, IRegistrationApi>(
                        new InitiateRequest(model))
                    .ConfigureAwait(true);

                var res = result;

                if (res.CaptchaRequired)
                {
                    // This branch can run again on a later submit while the flag is already set,
                    // so AddField is called only the first time for the captcha field.
                    if (!_captchaRequired)
                        AddField(_captcha);

                    _captchaRequired = true;

                    // The captcha is loaded before it is made visible, so it never shows empty.
                    await _captcha.Init();

                    _captcha.Visible = true;
                }
                else
                {
                    await Navigation.PushAsync<SmsConfirm>(
                        (vm, page) =>
                        {
                            vm.Context = new RegistrationContext
                            {
                                OperationId = res.OperationId,
                                Challenge = res.Challenge,
                                AnswerLength = res.AnswerLength,
                                Phone = phone
                            };
                        }, false).ConfigureAwait(true);

                    // After the SMS step opens, the captcha answer that was used is cleared.
                    _captcha.Value = null;
                }

                // This is reached only when the request succeeds. On an ApiException, the form is
                // not re-enabled here.
                EnableForm();
            }
            catch (ApiException)
            {
                // After a failed call, a captcha already in use is cleared and loaded again, so
                // the next attempt gets a fresh one.
                if (_captchaRequired)
                {
                    _captcha.Value = null;

                    await _captcha.Init();
                }

                // The error is passed on to the caller once the captcha has been reset.
                throw;
            }
        }
    }
}

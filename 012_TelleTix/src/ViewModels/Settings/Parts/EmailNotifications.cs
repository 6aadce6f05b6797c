/*
 * Edits the user's email notification switches, alongside a read-only display of the address they
 * go to. The constructor builds the fields disabled. LoadData fetches the current model, fills the
 * switches, takes a baseline snapshot and enables the form. SubmitAction sends the full switch set
 * only when some switch differs from that baseline, then takes a new snapshot. Either way it shows
 * a saved toast and leaves the form in the not-submittable state.
 */
using Api.Core;
using App.ViewModels;
using IO.Swagger.Model;
using System;
using System.Linq;
using System.Threading.Tasks;
using TelleTix.Controls.Models;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Model;
using TelleTix.Pages;
using TalvoTor.Api.Requests.EmailNotifications;

namespace TelleTix.ViewModels.Settings.Parts
{
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class EmailNotifications : FormViewModelBase
    {
        private readonly QuaritroUserModel _user;

        private readonly SwitchField _enMessage;
        private readonly SwitchField _enInTrans;
        private readonly SwitchField _enOutTrans;
        private readonly SwitchField _enInInvoice;
        private readonly SwitchField _enRejected;
        private readonly SwitchField _enLoginSuccess;
        private readonly SwitchField _enLoginFailed;

        private readonly TextDisplayField _emailField;

        public EmailNotifications(QuaritroUserModel user)
        {
            _user = user;

            Title = Resx.SR.Settings_Security_EmailNotifications;

            // Display-only and never registered as trackable, so the address takes no part in
            // change detection.
            _emailField = new TextDisplayField() { Label = "E-mail" };
            AddField(_emailField, 0);

            _enMessage = new SwitchField() { Label = Resx.SR.Settings_Security_EmailNotifications_Message };
            // Registering the switch lets SubmitAction compare it, via HasChanged, against the
            // value captured by SetOldValues.
            AddOldValueTrackable(_enMessage);
            AddField(_enMessage, 0);

            _enInTrans = new SwitchField() { Label = Resx.SR.Settings_Security_EmailNotifications_InTrans };
            AddOldValueTrackable(_enInTrans);
            AddField(_enInTrans, 0);

            _enOutTrans = new SwitchField() { Label = Resx.SR.Settings_Security_EmailNotifications_OutTrans };
            AddOldValueTrackable(_enOutTrans);
            AddField(_enOutTrans, 0);

            _enInInvoice = new SwitchField() { Label = Resx.SR.Settings_Security_EmailNotifications_InInvoice };
            AddOldValueTrackable(_enInInvoice);
            AddField(_enInInvoice, 0);

            _enRejected = new SwitchField() { Label = Resx.SR.Settings_Security_EmailNotifications_RejectedInvoice };
            AddOldValueTrackable(_enRejected);
            AddField(_enRejected, 0);

            // Both login switches share the same hint text.
            _enLoginSuccess = new SwitchField()
            {
                Label = Resx.SR.Settings_Security_EmailNotifications_LoginSuccess,
                Hint = Resx.SR.Settings_Security_EmailNotifications_LoginHint,
            };
            AddOldValueTrackable(_enLoginSuccess);
            AddField(_enLoginSuccess, 0);

            _enLoginFailed = new SwitchField()
            {
                Label = Resx.SR.Settings_Security_EmailNotifications_LoginFailed,
                Hint = Resx.SR.Settings_Security_EmailNotifications_LoginHint,
            };
            AddOldValueTrackable(_enLoginFailed);
            AddField(_enLoginFailed, 0);

            SubmitButtonText = Resx.SR.Settings_Permissions_Save;

            // Stays disabled until LoadData has filled the switches, so the defaults can't be
            // edited or submitted.
            DisableForm();
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            var enTask = _user.Execute<TalvoTorWebModelsEmailNotificationsEmailNotificationsModel, IO.Swagger.Api.IEmailNotificationsApi>(new GetEmailNotificationsRequest(), false);

            // WhenAll on a single task just awaits it. ConfigureAwait(true) resumes on the
            // captured context, where the bound fields are then set.
            await Task.WhenAll(enTask).ConfigureAwait(true);

            TalvoTorWebModelsEmailNotificationsEmailNotificationsModel en = enTask.Result;

            _enMessage.Value = en.Message;
            _enInTrans.Value = en.Transaction;
            _enOutTrans.Value = en.OutgoingTransaction;
            _enInInvoice.Value = en.InInvoice;
            _enRejected.Value = en.RejectedInvoice;
            _enLoginSuccess.Value = en.LoginSuccess;
            _enLoginFailed.Value = en.LoginFailedAttempt;

            _emailField.Value = en.Email;

            // The snapshot must come after the assignments, so the loaded values become the
            // baseline rather than counting as user changes.
            SetOldValues();
            EnableForm();

            // A freshly loaded form has nothing to submit.
            CanBeSubmitted = false;
        }

        protected override async Task SubmitAction()
        {
            // With no switch changed, no request is sent, but the toast below still appears.
            if (OldValueTrackables.Any(x => x.HasChanged()))
            {
                // Carries all seven switch values, changed or not, so the request replaces the
                // whole set.
                var r = new TalvoTorWebModelsEmailNotificationsEmailNotificationsModel()
                {
                    Message = _enMessage.Value,
                    Transaction = _enInTrans.Value,
                    OutgoingTransaction = _enOutTrans.Value,
                    InInvoice = _enInInvoice.Value,
                    RejectedInvoice = _enRejected.Value,
                    LoginSuccess = _enLoginSuccess.Value,
                    LoginFailedAttempt = _enLoginFailed.Value,
                };

                var task = _user.Execute<IO.Swagger.Api.IEmailNotificationsApi>(new SetEmailNotificationsRequest(r), false);
                await Task.WhenAll(task).ConfigureAwait(true);

                // Re-baselines so the next submit compares against what was just saved.
                SetOldValues();
            }

            ViewModelBase.Dialogs.Toast(Resx.SR.Settings_Permissions_Saved, 2000);
            EnableForm();

            CanBeSubmitted = false;
        }
    }
}

/*
 * Shows one correspondent's permissions and notification settings in a form the user can only
 * view. The constructor builds four titled groups of switches: confirmation, the user's own
 * permissions, the correspondent's permissions, and push notifications. It then disables the form.
 * LoadData fetches the correspondent's data, keyed by Wmid, and sets each switch from it. It shows
 * the edit toolbar action only when the correspondent is in the loaded list. Wmid must be set
 * before LoadData runs, because every request and the edit navigation read it.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using Api.Portable.Core;
using IO.Swagger.Model;
using TelleTix.Controls.Models;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Model;
using TelleTix.Pages;
using TelleTix.ViewModels.CommonCorrespondents;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Correspondents.Details
{
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Permissions : FormViewModelBase
    {
        /// <summary>
        /// User model that supplies the permission, authorization, push-config and
        /// correspondent-list calls used in LoadData.
        /// </summary>
        private readonly QuaritroUserModel _user;

        private readonly SwitchField _allowMessages;
        private readonly SwitchField _allowTransactions;
        private readonly SwitchField _allowInvoices;

        private readonly SwitchField _corrAllowMessages;
        private readonly SwitchField _corrAllowTransactions;
        private readonly SwitchField _corrAllowInvoices;

        private readonly SwitchField _pushMessages;
        private readonly SwitchField _pushTransactions;
        private readonly SwitchField _pushInvoices;
        private readonly SwitchField _pushRejInvoices;

        private readonly SwitchField _confirmationEnabled;

        private readonly CompositeFormPart _permissions;
        private readonly CompositeFormPart _corrAuth;
        private readonly CompositeFormPart _security;

        private readonly ToolbarItem _editToolbarItem;

        /// <summary>
        /// Correspondent identifier. Profile assigns it through the navigation initializer.
        /// </summary>
        private string wmid;
        public string Wmid
        {
            get => wmid;
            set => SetProperty(ref wmid, value);
        }

        public Permissions(QuaritroUserModel user)
        {
            _user = user;

            // Each CompositeFormPart indents its switches by 20 on the left, under the header that
            // is added to the outer form just before it.
            _security = new CompositeFormPart { Padding = new Thickness(20, 0, 0, 0) };
            AddField(new SectionHeaderField { Label = Resx.SR.Correspondent_Details_Profile_Security });
            _confirmationEnabled = new SwitchField
            {
                Label = Resx.SR.Correspondent_Details_Profile_ConfirmationEnabled,
                Hint = Resx.SR.Correspondent_Details_Profile_ConfirmationEnabled_Hint
            };
            _security.AddField(_confirmationEnabled);
            // The order of the AddField calls on the outer form sets the order on screen:
            // security, your permissions, correspondent permissions, then push.
            AddField(_security);

            _permissions = new CompositeFormPart { Padding = new Thickness(20, 0, 0, 0) };

            // Created once here and attached or detached in LoadData. The lambda reads Wmid when
            // tapped, so the current value goes to the Edit page.
            _editToolbarItem = new ToolbarItem(Resx.SR.Correspondent_Details_Edit, "assets/all/toolbar/edit.png", async () =>
            {
                await Navigation.PushAsync<Edit>((v, page) =>
                {
                    v.Wmid = Wmid;
                }).ConfigureAwait(false);
            });

            AddField(new SectionHeaderField { Label = Resx.SR.Correspondent_Details_Profile_YourPermissions });
            _allowTransactions = new SwitchField
            {
                Label = Resx.SR.Correspondent_Details_Profile_AllowTransactions,
            };
            _permissions.AddField(_allowTransactions);
            _allowMessages = new SwitchField
            {
                Label = Resx.SR.Correspondent_Details_Profile_AllowMessages,
            };
            _permissions.AddField(_allowMessages);
            _allowInvoices = new SwitchField
            {
                Label = Resx.SR.Correspondent_Details_Profile_AllowInvoices,
            };
            _permissions.AddField(_allowInvoices);
            AddField(_permissions);

            _corrAuth = new CompositeFormPart { Padding = new Thickness(20, 0, 0, 0) };

            AddField(new SectionHeaderField { Label = Resx.SR.Correspondent_Details_Profile_CorrPermissions });
            _corrAllowTransactions = new SwitchField
            {
                Label = Resx.SR.Correspondent_Details_Profile_AllowTransactions
            };
            _corrAuth.AddField(_corrAllowTransactions);

            _corrAllowMessages = new SwitchField
            {
                Label = Resx.SR.Correspondent_Details_Profile_AllowMessages
            };
            _corrAuth.AddField(_corrAllowMessages);
            _corrAllowInvoices = new SwitchField
            {
                Label = Resx.SR.Correspondent_Details_Profile_AllowInvoices
            };
            _corrAuth.AddField(_corrAllowInvoices);

            AddField(_corrAuth);

            AddField(new SectionHeaderField { Label = Resx.SR.Correspondent_Details_Edit_EnablePushFor });

            var push = new CompositeFormPart { Padding = new Thickness(20, 0, 0, 0) };
            _pushMessages = new SwitchField
            {
                Label = Resx.SR.Correspondent_Details_Profile_PushMessages
            };
            // Only the four push switches are registered for old-value tracking. The permission
            // and confirmation switches are not.
            AddOldValueTrackable(_pushMessages);
            push.AddField(_pushMessages);
            _pushTransactions = new SwitchField
            {
                Label = Resx.SR.Correspondent_Details_Profile_PushTransactions
            };
            AddOldValueTrackable(_pushTransactions);
            push.AddField(_pushTransactions);
            _pushInvoices = new SwitchField
            {
                Label = Resx.SR.Correspondent_Details_Profile_PushInvoices
            };
            AddOldValueTrackable(_pushInvoices);
            push.AddField(_pushInvoices);

            _pushRejInvoices = new SwitchField
            {
                Label = Resx.SR.Correspondent_Details_Profile_PushOutInvoices
            };
            AddOldValueTrackable(_pushRejInvoices);
            push.AddField(_pushRejInvoices);

            AddField(push);

            Title = Resx.SR.Correspondent_Details_Permissions_Title;
            // With the main action hidden and SubmitAction doing nothing, the page has no save
            // path. Changes are made from the Edit page.
            MainActionVisible = false;

            // Called after every field has been added, so the whole built form is disabled.
            DisableForm();
        }

        /// <summary>
        /// Starts all four requests before awaiting any of them, so they run at the same time. Only
        /// authorizations go through Get(mode). The correspondent-list load is awaited last, after
        /// the switches are filled, so its result only affects the toolbar.
        /// </summary>
        protected override async Task LoadData(ApiRequestMode mode)
        {
            var corrPerms = _user.Correspondents.GetPermissions(Wmid);
            var corrAuth = _user.Correspondents.GetCorrAuthorizations(Wmid).Get(mode);
            var corrPushSettings = _user.Correspondents.GetPushConfig(Wmid);
            var loadCorrespondents = _user.Correspondents.Load(mode);

            // Awaiting here with ConfigureAwait(true) keeps the switch updates below on the
            // captured context.
            await Task.WhenAll(corrPerms, corrAuth, corrPushSettings).ConfigureAwait(true);
            var correspondentPushSettingModel = corrPushSettings.Result;
            var res = corrPerms.Result;
            var authRes = corrAuth.Result;

            // The numeric Permissions value is read as the UserPermissions flags. For example, a
            // value that combines the Messages and Invoices flags turns on those two switches and
            // leaves Transactions off.
            var perm = (UserPermissions)res.Permissions;
            _confirmationEnabled.Value = res.TransactionConfirmationRequired;
            _allowMessages.Value = perm.HasFlag(UserPermissions.Messages);
            _allowInvoices.Value = perm.HasFlag(UserPermissions.Invoices);
            _allowTransactions.Value = perm.HasFlag(UserPermissions.Transactions);

            // Same decoding for what the correspondent is allowed, taken from the authorization
            // result.
            var corrAuthPerm = (UserPermissions)authRes.Permissions;
            _corrAllowMessages.Value = corrAuthPerm.HasFlag(UserPermissions.Messages);
            _corrAllowInvoices.Value = corrAuthPerm.HasFlag(UserPermissions.Invoices);
            _corrAllowTransactions.Value = corrAuthPerm.HasFlag(UserPermissions.Transactions);

            _pushMessages.Value = correspondentPushSettingModel.Messages;
            // Incoming invoices map to _pushInvoices and OutInvoices map to _pushRejInvoices.
            _pushInvoices.Value = correspondentPushSettingModel.InInvoices;
            _pushRejInvoices.Value = correspondentPushSettingModel.OutInvoices;
            _pushTransactions.Value = correspondentPushSettingModel.Trans;

            await loadCorrespondents.ConfigureAwait(true);
            // Matches by exact Wmid. If the correspondent is missing from the list, the edit
            // action is removed, including after a reload.
            var correspondent = _user.Correspondents.Items.FirstOrDefault(x => x.Wmid == Wmid);
            if (correspondent != null)
            {
                AddToolbarItem(_editToolbarItem);
            }
            else
            {
                RemoveToolbarItemIfAdded(_editToolbarItem);
            }
        }

        protected override Task SubmitAction() => Task.CompletedTask;
    }
}

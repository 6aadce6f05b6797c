/*
 * Read-only view of which methods confirm the user's operations. It fetches the settings and sets
 * an SMS switch and a combined PIN-or-response-code switch from the enabled-methods flags. It also
 * offers a tappable hint that opens a URL taken from resources. The form is disabled in the
 * constructor, the main action is hidden and SubmitAction does nothing, so no setting is saved
 * from this page.
 */
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Api.Core;
using Api.Core.Requests;
using Api.Portable.Core;
using App.Core.DevicePlatform;
using App.Core.Model;
using App.Utils;
using IO.Swagger.Api;
using IO.Swagger.Model;
using Resx;
using TelleTix.Controls.Models;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Model;
using TelleTix.Core.Theming;
using TelleTix.Pages;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Settings.Parts
{
    [RegisterViewAttribite(typeof(Pages.FieldListFormPage))]
    public class Confirmation : FormViewModelBase
    {
        private readonly QuaritroUserModel _user;
        private readonly SwitchField _enum;
        private readonly SwitchField _sms;

        public Confirmation(QuaritroUserModel user, IAppInfo app)
        {
            _user = user;
            Title = SR.Settings_Confirmation_Title;
            AddField(new SectionHeaderField {Label = SR.Settings_Security_ConfirmOperationsWith});
            _enum = new SwitchField {Label = SR.Settings_Security_Enum};
            AddField(_enum);
            _sms = new SwitchField {Label = SR.Settings_Security_Sms};
            AddField(_sms);
            AddField(new LabelField{Label = SR.Settings_Security_Push_Hint});
            // The hint is built from spans so that only the second text gets the app's link
            // colour. The single-space span separates the two texts.
            var hintTextSpan = new FormattedString {Spans = {new Span {Text = SR.Settings_Security_Confirmation_YouCanChangeThisSettingsAt}, new Span {Text = " "} }};
            hintTextSpan.Spans.Add(new Span {Text = SR.Settings_Security_Confirmation_SecurityDorvaToRu, ForegroundColor = GuiHelper.Colors.GetAppSpecific().LinkColor});
            AddField(new TappableLabelField {Value = hintTextSpan, TapCommand = new Command(() => { app.OpenUri(SR.Settings_Security_Confirmation_ChangeUrl); })});
            ToolbarItems.Clear();
            DisableForm();
            MainActionVisible = false;
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            var settingsTask = _user.Execute<TalvoTorWebModelsSettingsSettingsModel, ISettingsApi>(new GetSettingsRequest());
            await Task.WhenAll(settingsTask).ConfigureAwait(true);
            var settings = settingsTask.Result;
            // EnabledConfirmationMethods is a flags value. For example, with both Sms and PinCode
            // set, both switches turn on.
            _sms.Value = ((ConfirmationMethods)settings.EnabledConfirmationMethods).HasFlag(ConfirmationMethods.Sms);
            // The switch labelled Enum stands for either PIN code or response code, so either flag
            // alone turns it on.
            var e = ((ConfirmationMethods)settings.EnabledConfirmationMethods).HasFlag(ConfirmationMethods.PinCode) || ((ConfirmationMethods)settings.EnabledConfirmationMethods).HasFlag(ConfirmationMethods.ResponseCode);
            _enum.Value = e;
            // A non-blank _Enum value is appended after the base label; a blank one leaves the
            // label unchanged.
            if (!string.IsNullOrWhiteSpace(settings._Enum)) _enum.Label = $"{SR.Settings_Security_Enum} {settings._Enum}";
        }

        protected override Task SubmitAction()
        {
            return Task.CompletedTask;
        }
    }
}

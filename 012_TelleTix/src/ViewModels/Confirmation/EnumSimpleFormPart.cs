/*
 * Confirms by the enum method with a seven-digit answer. Init starts an Enum confirmation, shows
 * the returned challenge, keeps its ConfirmationId for the base Complete, and prepares a QR code
 * from the login link. If the enum app is installed, the challenge hint opens the app; otherwise
 * tapping the hint reveals the QR code. It then subscribes to confirmation events with the
 * returned ids, may open the app straight away, and focuses the answer.
 */
using System.Threading.Tasks;
using Api.Portable.Core;
using App.Core.Validation;
using IO.Swagger.Model;
using TelleTix.Extensions;
using TelleTix.Controls.Models;
using TelleTix.Controls.Models.DetailsFields;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Controls.Views;
using TelleTix.Core;
using TelleTix.Core.Attributes;
using TelleTix.Core.Ioc;
using TelleTix.Core.Model;
using TelleTix.Core.Settings;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Confirmation
{
    [InputViewTypeAttribite(typeof(CompositeFormPartView))]
    public class EnumSimpleFormPart : EnumFormPartBase
    {
        readonly IQuaritroPlatform _platform;
        readonly QrCodeFormPart _qrCode;

        /// <summary>
        /// The pattern passed to the base turns on clipboard filling and matches the validator
        /// below, so only seven-digit codes are pasted or accepted.
        /// </summary>
        public EnumSimpleFormPart(ConfirmationActionSource ds) : base (ds, "^\\d{7}$")
        {
            Visible = false;
            
            AddField(new SectionHeaderField
            {
                Label = Resx.SR.Confirmation_Title_Confirmation
            });
            Account = new OneRowTextDisplayField
            {
                Label = Resx.SR.Confirmation_Enum_Account
            };
            Challenge = new HintTappableOneRowTextDisplayField
            {
                Label = Resx.SR.Confirmation_Enum_Challenge
            };
            AddField(Challenge);

            _qrCode = new QrCodeFormPart("enum://")
            {
                Visible = false
            };
            AddField(_qrCode);

            Answer = new InputField
            {
                Label = Resx.SR.Confirmation_Enum_Answer,
                Placeholder = Resx.SR.Confirmation_Enum_Answer_Placeholder,
                KeyboardType = Keyboard.Numeric,
                MaxLength = 7,
            };
            Answer.SetValidator(new RegexValidator("^\\d{7}$", Resx.SR.Validation_IncorrectValue, true));
            
            AddField(Answer);
            
            _platform = Resolver.Resolve<IQuaritroPlatform>();
        }

        public override async Task<bool> Init()
        {
            // Init can run again after a 409, so the QR code is hidden each time and reappears
            // only when the hint is tapped.
            _qrCode.Visible = false;

            if(PushRegIdSent)
            {
                Answer.Hint = Resx.SR.Confirmation_Sms_Answer_HintEnum;
            }
            
            // Errors from Initiate propagate out of Init; once past this call, Init returns true.
            var res = await Initiate(ConfirmationMethods.Enum).ConfigureAwait(true);
            Challenge.Value = res.Challenge;
            Account.Value = res.Account;
            
            ConfirmationId = res.ConfirmationId;

            _qrCode.QrCodeValue = res.GetEnumLoginLinkValue();

            var isEnumAppInstalled = await _platform.IsEnumAppInstalled();
            if(isEnumAppInstalled == AppInstallState.Installed)
            {
                Challenge.Hint = Resx.SR.Confirmation_Enum_OpenInApp;
                Challenge.HintTapCommand = new Command(() => OpenEnumApp(res.GetEnumLoginLinkValue()));
            }
            else
            {
                Challenge.Hint = Resx.SR.Confirmation_Enum_ShowQrCode;
                // The tap removes the hint and reveals the QR code; the next Init hides the code
                // again.
                Challenge.HintTapCommand = new Command(() => 
                {
                    Challenge.Hint = null;
                    _qrCode.Visible = true;
                });
            }

            SubscribeConfirmationEvents(res.Aid, res.Sid);

            var quaritroSettings = Resolver.Resolve<QuaritroClientSettings>();
            // The app opens on its own only when it is installed and the fast integration setting
            // is on; otherwise the user taps the hint.
            if(isEnumAppInstalled == AppInstallState.Installed && quaritroSettings.EnableEnumFastIntegration)
            {
                OpenEnumApp(res.GetEnumLoginLinkValue());
            }

            SetFocusOnAnswer();
            return true;
        }
    }
}

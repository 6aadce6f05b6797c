/*
 * Builds a hidden confirmation section that shows account, amount, recipient and challenge values
 * and takes a seven-digit numeric answer. Init fills the display fields from the result of
 * Initiate and stores the confirmation id. It feeds the same link value both to the QR code part
 * and to the challenge hint's tap action. When the platform reports the companion app as
 * installed, tapping the hint opens that link; otherwise tapping reveals the QR code. The
 * constructor creates every field that Init later writes to.
 */
using System;
using System.Threading.Tasks;
using Api.Portable.Core;
using App.Core.Validation;
using Resx;
using TelleTix.Controls.Models.DetailsFields;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Controls.Views;
using TelleTix.Core;
using TelleTix.Core.Attributes;
using TelleTix.Core.Ioc;
using TelleTix.Core.Model;
using TelleTix.Core.Settings;
using TelleTix.Extensions;

namespace TelleTix.ViewModels.Confirmation
{
    [InputViewTypeAttribite(typeof(CompositeFormPartView))]
    public class EnumTransFormPart : EnumFormPartBase
    {
        private readonly IQuaritroPlatform _platform;
        private readonly QrCodeFormPart _qrCode;

        /// <summary>
        /// The base receives the same seven-digit pattern that the answer validator below enforces,
        /// so changing one without the other lets them disagree.
        /// </summary>
        public EnumTransFormPart(ConfirmationActionSource ds)
            : base(ds, "^\\d{7}$")
        {
            Visible = false;

            AddField(new SectionHeaderField()
            {
                Label = SR.Confirmation_Title_EnumConfirmation
            });

            Account = new OneRowTextDisplayField()
            {
                Label = SR.Confirmation_Enum_Account
            };
            AddField(Account);

            Amount = new OneRowTextDisplayField()
            {
                Label = SR.Confirmation_Enum_Amount
            };
            AddField(Amount);

            Recepient = new OneRowTextDisplayField()
            {
                Label = SR.Confirmation_Enum_Recepient
            };

            AddField(Recepient);

            Challenge = new HintTappableOneRowTextDisplayField
            {
                Label = SR.Confirmation_Enum_Challenge
            };
            AddField(Challenge);

            // The QR part starts hidden; only the challenge hint's tap action reveals it, and only
            // when the app is not installed.
            _qrCode = new QrCodeFormPart("enum://")
            {
                Visible = false
            };

            AddField(_qrCode);

            // MaxLength 7 matches the validator's seven digits, so typing stops at the length of a
            // valid answer.
            Answer = new InputField
            {
                Label = SR.Confirmation_Enum_Answer,
                Placeholder = SR.Confirmation_Enum_Answer_Placeholder,
                KeyboardType = Xamarin.Forms.Keyboard.Numeric,
                MaxLength = 7
            };

            Answer.SetValidator(new RegexValidator("^\\d{7}$", SR.Validation_IncorrectValue, true));

            AddField(Answer);

            _platform = Resolver.Resolve<IQuaritroPlatform>();
        }

        public OneRowTextDisplayField Amount { get; set; }

        public OneRowTextDisplayField Recepient { get; set; }

        public override async Task<bool> Init()
        {
            // Reset on each Init so that a QR code revealed during an earlier run is hidden again
            // until the hint is tapped.
            _qrCode.Visible = false;

            if (PushRegIdSent)
                Answer.Hint = SR.Confirmation_Sms_Answer_HintEnum;

            var res = await Initiate(ConfirmationMethods.EnumTrans, null, null).ConfigureAwait(true);
            Challenge.Value = res.Challenge;
            Account.Value = res.Account;
            Recepient.Value = res.Recepient;
            // F2 always gives two decimals, so 12.5 is shown as 12.50, using the current culture's
            // separator.
            Amount.Value = res.Amount.ToString("F2");

            ConfirmationId = res.ConfirmationId;
            _qrCode.QrCodeValue = res.GetEnumTransLinkValue();

            var installState = await _platform.IsEnumAppInstalled();
            if (installState == AppInstallState.Installed)
            {
                Challenge.Hint = SR.Confirmation_Enum_OpenInApp;
                Challenge.HintTapCommand = new Xamarin.Forms.Command(() =>
                {
                    OpenEnumApp(res.GetEnumTransLinkValue());
                });
            }
            else
            {
                Challenge.Hint = SR.Confirmation_Enum_ShowQrCode;
                Challenge.HintTapCommand = new Xamarin.Forms.Command(() =>
                {
                    Challenge.Hint = null;
                    _qrCode.Visible = true;
                });
            }

            SubscribeConfirmationEvents(res.Aid, res.Sid);

            // With fast integration enabled, the link also opens at once, in addition to the tap
            // action set above.
            if (installState == AppInstallState.Installed
                && Resolver.Resolve<QuaritroClientSettings>().EnableEnumFastIntegration)
            {
                OpenEnumApp(res.GetEnumTransLinkValue());
            }

            SetFocusOnAnswer();

            return true;
        }
    }
}

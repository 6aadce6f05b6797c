/*
 * Builds a hidden captcha confirmation step with a header, a tappable captcha image and a
 * five-digit numeric answer field. Init requests a CaptchaImage confirmation, keeps the returned
 * confirmation id, shows the decoded PNG and moves focus to the answer. Tapping the image runs
 * Init again to fetch a new picture.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Api.Portable.Core;
using App.Core.Validation;
using IO.Swagger.Model;
using Resx;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core;
using TelleTix.Core.Attributes;
using TelleTix.Core.Security;
using TelleTix.Core.Model;
using Keyboard = Xamarin.Forms.Keyboard;

namespace TelleTix.ViewModels.Confirmation
{
    [InputViewTypeAttribite(typeof(Controls.Views.CompositeFormPartView))]
    public class CaptchaFormPart : ConfirmationMethodFormPartBase
    {
        public CaptchaFormPart(ConfirmationActionSource ds) : base(ds, null)
        {
            Visible = false;
            AddField(new SectionHeaderField { Label = SR.Confirmation_Title_Confirmation });
            Image = new ImageDisplayField
            {
                Label = SR.Confirmation_Captcha_InputNumberFromPicture,
            };
            Image.Height = 100;
            AddField(Image);

            Image.ImageTapCommand = new ApiCallCommand(async () =>
            {
                // Taps while the part is disabled are ignored, so no new captcha is requested and
                // the current confirmation id stays in place.
                if (!Enabled)
                {
                    return;
                }

                await Init().ConfigureAwait(false);
            });

            var input = new InputField
            {
                Label = SR.Confirmation_Captcha_Answer,
                Placeholder = SR.Confirmation_Captcha_Answer_Placeholder,
                KeyboardType = Keyboard.Numeric,
                MaxLength = 5
            };

            Answer = input;

            Answer
                .SetValidator(new RegexValidator("^\\d{5}$", SR.Validation_IncorrectValue, true));

            AddField(Answer);
        }

        public ImageDisplayField Image { get; set; }

        public override async Task<bool> Init()
        {
            var r = await Initiate(ConfirmationMethods.CaptchaImage);
            // Each Init replaces ConfirmationId, so after a tap-to-refresh only the newest
            // captcha's id is kept.
            ConfirmationId = r.ConfirmationId;
            // The server value is a data URI. The fixed PNG prefix is cut off by its length and
            // the rest is decoded from Base64, so a value without exactly that prefix would decode
            // wrongly or throw.
            var img = Convert.FromBase64String(r.Base64Image.Remove(0, "data:image/png;base64,".Length));
            // The factory makes a new MemoryStream over the same decoded bytes each time the image
            // source asks for a stream.
            Image.Source = Xamarin.Forms.ImageSource.FromStream(() => new MemoryStream(img));
            SetFocusOnAnswer();
            return true;
        }
    }
}

/*
 * Shows a captcha image inside a form and checks the typed answer with CaptchaValidator. Init
 * loads the first image, and RefreshCommand replaces it while the field is Enabled. Both request
 * Version 1 when IsHard is set and 0 otherwise, store the response's ConfirmationId and decode the
 * image for display. A null response leaves the previous ConfirmationId and Image untouched.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Input;
using Api.Core;
using Api.Core.Requests;
using App.Core;
using App.Core.Validation;
using IO.Swagger.Api;
using IO.Swagger.Model;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core;
using TelleTix.Core.Attributes;
using TelleTix.Core.Validation;
using Xamarin.Forms;
using Resx;

namespace TelleTix.Controls.Models.FormFields
{
    [InputViewTypeAttribite(typeof(InlineCaptchaView))]
    public class InlineCaptcha : StringFormInputField
    {
        private readonly UserModel _user;

        /// <summary>
        /// Identifier of the captcha currently shown; it is updated together with Image on each
        /// successful load.
        /// </summary>
        public Guid ConfirmationId { get; set; }

        public bool IsHard { get; set; }

        public ICommand RefreshCommand { get; set; }

        ImageSource image;

        public InlineCaptcha(UserModel user)
        {
            _user = user;

            RefreshCommand = new ApiCallCommand(async () =>
            {
                if (!Enabled)
                    return;

                // ConfigureAwait(true) resumes on the captured context before the bound properties
                // ConfirmationId and Image are set.
                var captcha = await user.Execute(new GetCaptchaRequest { Version = IsHard ? 1 : 0 }).ConfigureAwait(true);

                if (captcha is null)
                    return;

                ConfirmationId = captcha.ConfirmationId;

                // Drops as many leading characters as the data-URI prefix has, then decodes the
                // rest as Base64 PNG bytes.
                var img = Convert.FromBase64String(captcha.Base64Image.Remove(0, "data:image/png;base64,".Length));
                // The factory opens a fresh stream over the same bytes each time the image source
                // is read.
                Image = ImageSource.FromStream(() => new MemoryStream(img));
            });

            SetValidator(new CaptchaValidator(SR.Validation_IncorrectValue));
        }

        public ImageSource Image
        {
            get => image;
            set => SetProperty(ref image, value);
        }

        /// <summary>
        /// Loads the first captcha. Unlike the refresh command, it ignores Enabled; like it, it
        /// returns early on a null response, leaving the old ConfirmationId and Image in place.
        /// </summary>
        public async Task Init()
        {
            var captcha = await _user.Execute(new GetCaptchaRequest { Version = IsHard ? 1 : 0 }).ConfigureAwait(true);

            if (captcha is null)
            {
                return;
            }

            ConfirmationId = captcha.ConfirmationId;

            var img = Convert.FromBase64String(captcha.Base64Image.Remove(0, "data:image/png;base64,".Length));
            Image = ImageSource.FromStream(() => new MemoryStream(img));
        }
    }
}

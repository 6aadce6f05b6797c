/*
 * Collects and submits the numeric confirmation code for a pseudo-purse whose creation result
 * asked for confirmation, then navigates according to the server's answer. Details must be
 * assigned before LoadData runs, because LoadData reads ConfirmationLength from it to size, label
 * and validate the single input field. SubmitAction sends that field's value and uses the returned
 * purse or alert to choose the next page.
 */
using System.Threading.Tasks;
using App.Core;
using Api.Core;
using TelleTix.Core.Model;
using App.Core.Logging;
using App.Core.Validation;
using IO.Swagger.Model;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Models.Purses.Details;
using TelleTix.Pages;
using Xamarin.Forms;
using TelleTix.Core.Mvvm;
using Resx;
using TelleTix.ViewModels.Purses.Details;

namespace TelleTix.ViewModels.Purses.Create
{
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Confirm : FormViewModelBase
    {
        private readonly QuaritroUserModel _user;
        private InputField _answer;

        /// <summary>
        /// The user model is kept for SubmitAction, which sends the code through its pseudo-purse
        /// collection.
        /// </summary>
        public Confirm(QuaritroUserModel user)
        {
            _user = user;

            Title = SR.Purse_Confirm_Title;
        }

        /// <summary>
        /// The creation result that triggered confirmation; LoadData dereferences it without a null
        /// check.
        /// </summary>
        public TalvoTorWebModelsPseudoPurseCreateResult Details { get; set; }

        protected override Task LoadData(ApiRequestMode mode)
        {
            // The template is chosen by length, so a length of 4 uses the plain template and 5 or
            // more uses the 5AndMore one; the length is then substituted into it.
            var placeholder = string.Format(
                Details.ConfirmationLength >= 5
                    ? SR.Confirmation_Sms_Answer_PlaceholderTemplate5AndMore
                    : SR.Confirmation_Sms_Answer_PlaceholderTemplate,
                Details.ConfirmationLength
            );

            _answer = new InputField
            {
                Label = SR.Confirmation_Sms_Answer,
                KeyboardType = Keyboard.Numeric,
                MaxLength = Details.ConfirmationLength,
                Placeholder = placeholder,
            };

            // Doubled braces are literal braces around the interpolated length, so a length of 6
            // yields the pattern ^\d{6}$, accepting exactly six digits.
            _answer.SetValidator(
                new RegexValidator($@"^\d{{{Details.ConfirmationLength}}}$", SR.Validation_IncorrectValue)
            );

            AddField(_answer);
            _answer.Focus();

            EnableForm();

            return Task.CompletedTask;
        }

        protected override async Task SubmitAction()
        {
            var model = new TalvoTorWebModelsPursesConfirmModel
            {
                Code = _answer.Value
            };

            var res = await _user.Purses.PseudoPurses.Confirm(model).ConfigureAwait(true);

            // A returned purse opens its history page over the purse list; otherwise any alert is
            // shown and the purse list is pushed, so the list is always in the stack.
            if (res.Purse != null)
            {
                await Navigation.PushAsync<Purses.Index>(false).ConfigureAwait(true);
                await Navigation
                    .PushAsync<PpDetailsHistoryViewModel>(
                        (v, page) =>
                        {
                            v.DataSource = new PPurseDataSource(res.Purse);
                        },
                        false)
                    .ConfigureAwait(false);
            }
            else if (!string.IsNullOrEmpty(res.Alert))
            {
                await Dialogs.Alert(res.Alert).ConfigureAwait(true);
            }

            if (res.Purse == null)
                await Navigation.PushAsync<Purses.Index>(false).ConfigureAwait(false);

            // The form is re-enabled whichever branch ran.
            EnableForm();
        }
    }
}

/*
 * Edits the notes of the purse identified by Id in a form with a single field. The form is
 * disabled from construction until LoadData has fetched the purse, filled the field and recorded
 * the loaded value, and submit stays off until that value changes. SubmitAction sends the change
 * only when the notes differ from that value, then opens the purse's history page and removes this
 * form from the navigation stack.
 */
using System.Threading.Tasks;
using Api.Core;
using Resx;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Model;
using TelleTix.Pages;
using TelleTix.ViewModels.Purses.Details;

namespace TelleTix.ViewModels.Purses
{
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Edit : FormViewModelBase
    {
        private readonly QuaritroUserModel _user;
        private readonly InputField _notes;


        public Edit(QuaritroUserModel user)
        {
            _user = user;

            _notes = new InputField { Label = SR.Purse_Edit_Notes };

            AddOldValueTrackable(_notes);

            _notes.SetValidator(new global::App.Core.Validation.StringValidator(SR.Validation_IncorrectValue));

            AddField(_notes);

            SubmitButtonText = SR.Purse_Edit_Save;

            // The form stays disabled until LoadData has filled the field.
            DisableForm();


        }

        #region Properties



        public int Id { get; set; }

        public string PurseName { get; set; }

        #endregion


        #region Overrides

        protected override async Task LoadData(ApiRequestMode mode)
        {

            // The caller's PurseName is shown at once. If it is empty, it is replaced by the
            // fetched name below.
            Title = PurseName;


            // Only a Refresh is passed through. Every other mode becomes Default, so
            // ordinary loads may use the data source's usual path.
            var data = await _user.Purses.WmPurses
                .GetPurse(Id, mode == ApiRequestMode.Refresh ? mode : ApiRequestMode.Default)
                .ConfigureAwait(true);


            // A null result aborts initialization instead of leaving an empty, editable form.
            if (data == null) throw new global::App.Core.Exceptions.ViewModelInitException(SR.Purse_Edit_FailedToGetPurse);

            if (string.IsNullOrEmpty(PurseName)) Title = data.PurseName;

            _notes.Value = data.Notes;


            // This runs after the field is filled, so the loaded notes become the baseline that
            // HasChanged compares against.
            SetOldValues();

            // This is set after the baseline so that an unedited form cannot be submitted.
            CanBeSubmitted = false;

            EnableForm();





        }

        protected override async Task SubmitAction()
        {
            // With unchanged notes a completed task is awaited: no request is sent, but the toast
            // and the navigation still happen.
            var ch = _notes.HasChanged() ? _user.Purses.WmPurses.Change(Id, _notes.Value) : Task.CompletedTask;
            await Task.WhenAll(ch).ConfigureAwait(true);

            // Moving the baseline to the saved value keeps a later submit without edits from
            // sending again.
            _notes.OldValue = _notes.Value;
            //История переводов
            Dialogs.Toast(SR.Purse_Edit_Saved);

            // History is pushed before this form is removed, so going back from history skips the
            // edit form.
            await Navigation.PushAsync<DetailsHistoryViewModel>((v, page) => v.DataSource = new Models.Purses.Details.PurseDataSource(PurseName)).ConfigureAwait(true);
            await Navigation.RemoveAsync<Edit>(this).ConfigureAwait(false);
        }

        #endregion
    }
}

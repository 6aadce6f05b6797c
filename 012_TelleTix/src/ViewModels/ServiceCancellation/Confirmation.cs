/*
 * Final step of a service cancellation: the view model shows the alert text handed over by the
 * previous step above the confirmation field and starts confirmation when data loads. Once the
 * operation is confirmed, it completes the operation through the user's passport and opens the
 * cancellation index page again.
 */
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using App.Core.Model;
using Resx;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Model;
using TelleTix.Pages;

namespace TelleTix.ViewModels.ServiceCancellation
{
    [RegisterViewAttribite(typeof(Pages.FieldListFormPage))]
    public class Confirmation : ConfirmableFormViewModel
    {
        private readonly QuaritroUserModel _user;
        public AlertHtmlTextOnlyField IntroField { get; }
        public string Alert { get; set; }

        public Confirmation(AppModel appModel, QuaritroUserModel user) : base(user.Confirmation, appModel)
        {
            _user = user;
            Title = SR.ServiceCancellation_Index_Title;
            IntroField = new AlertHtmlTextOnlyField();
            AddField(IntroField);
            AddField(this.Confirmation);
            DisableForm();
        }

        protected override async Task LoadData(Api.Core.ApiRequestMode mode)
        {
            // Alert must be set before loading, because it is copied into the intro field only
            // here, and later changes to Alert do not reach the label.
            IntroField.Label = Alert;
            await StartConfirmation().ConfigureAwait(false);
        }

        public override async Task CompleteOperation()
        {
            await _user.UserPassport.Complete(OperationId).ConfigureAwait(true);
            await Navigation.PushAsync<ServiceCancellation.Index>().ConfigureAwait(false);
        }
    }
}

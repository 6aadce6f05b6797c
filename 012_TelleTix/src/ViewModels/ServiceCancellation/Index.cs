using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Api.Core;
using App.Core.Model;
using IO.Swagger.Model;
using Resx;
using TelleTix.Controls;
using TelleTix.Controls.Models.DetailsFields;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Model;
using TelleTix.Pages;
using Xamarin.Forms;

namespace TelleTix.ViewModels.ServiceCancellation
{
    /// <summary>
    /// Entry screen for cancellation: shows the server's alert and lets the user start a request
    /// only when allowed.
    /// </summary>
    [RegisterViewAttribite(typeof(Pages.FieldListFormPage))]
    public class Index : ConfirmableFormInitViewModelBase
    {
        private readonly QuaritroUserModel _user;
        private readonly AlertHtmlTextOnlyField _alert;

        public Index(QuaritroUserModel user)
        {
            _user = user;
            Title = SR.ServiceCancellation_Index_Title;
            // Hidden until the details load, so an empty alert never appears.
            _alert = new AlertHtmlTextOnlyField {Visible = false};
            AddField(_alert);
            MainActionVisible = false;
            // The floating button runs MainActionCommand, which takes the place of the hidden main
            // action.
            BottomFloatingField =new TelleTixButtonField(SR.SelfInfo_ServiceCancellation, MainActionCommand);
            DisableForm();
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            var scdTask = _user.UserPassport.GetServiceCancellationDetails();
            await Task.WhenAll(scdTask).ConfigureAwait(true);
            var scd = scdTask.Result;
            _alert.Label = scd.AlertHtml;
            _alert.Visible = true;
            // The server decides whether a request can be created; the button stays unavailable
            // otherwise.
            CanBeSubmitted = scd.CanCreateRequest;
            EnableForm();
        }

        protected override async Task SubmitAction()
        {
            var init = await _user.UserPassport.InitiateServiceCancellation().ConfigureAwait(true);
            // The operation id and methods come from the initiation just made, so the confirmation
            // page must be pushed only after it completes.
            await Navigation.PushAsync<Confirmation>((vm, page) =>
            {
                vm.ConfirmationMethods = init.ConfirmationMethods;
                vm.OperationId = init.OperationId;
                // The alert text is passed on so the confirmation page repeats it.
                vm.Alert = _alert.Label;
                // On success this page is removed from the stack, then this page's own success
                // callbacks run.
                vm.AddSuccessCallback(async () => await Navigation.RemoveAsync(this).ConfigureAwait(true));
                vm.AddSuccessCallback(SuccessCallbacks);
            }).ConfigureAwait(true);
            EnableForm();
        }
    }
}

/*
 * Builds a form for creating a correspondent group with a single name field. On submit it adds the
 * group through the user model, shows a short toast and closes its own page.
 */
using System.Threading.Tasks;
using App.Core.Validation;
using App.Utils;
using Api.Core;
using Resx;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Model;
using TelleTix.Pages;

namespace TelleTix.ViewModels.CorrespondentGroup
{
	[RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Create : FormViewModelBase
    {
        private readonly QuaritroUserModel _user;
        private readonly InputField _name;

        public Create(QuaritroUserModel user)
        {
	        _user = user;
	        _name = new InputField { Label = SR.CorrespondentGroup_Create_Name };
			// The 50 passed to the validator matches MaxLength below, so the entry box cannot take
			// text longer than the validator allows.
			_name.SetValidator(new StringValidator(SR.Validation_IncorrectValue, 1, 50, true));
			_name.MaxLength = 50;
	        AddField(_name);
	        Title = SR.CorrespondentGroup_Create_Title;
	        SubmitButtonText = SR.CorrespondentGroup_Create_Create;
	        // The form starts disabled; LoadData has nothing to fetch and simply enables it.
	        DisableForm();
        }

        protected override Task LoadData(ApiRequestMode mode)
        {
	        EnableForm();
	        return Task.CompletedTask;
        }

        protected override async Task SubmitAction()
        {
	        await _user.CorrespondentGroups.Add(_name.Value).ConfigureAwait(true);

	        Dialogs.Toast(SR.CorrespondentGroup_Create_Created, 2000);
	        await Navigation.RemoveAsync(this).ConfigureAwait(false);
        }
    }
}

/*
 * Makes SBP the user's default through a two-step confirmation. LoadData first asks the user to
 * agree. If they do, it starts the operation and keeps the returned details; if they decline, it
 * pops the page. SubmitAction sends the entered code together with the stored OperationId. On
 * success it runs the success callback and removes the page.
 */
using TelleTix.Pages;
using System;
using Api.Core;
using Api.Core.Exceptions;
using App.Core.Model;
using App.Core.Validation;
using IO.Swagger.Model;
using TelleTix.Controls.Models;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Model;
using TelleTix.Core.Mvvm;
using Resx;
using System.Threading.Tasks;
using Xamarin.Forms;
using TalvoTor.Api.Requests.Sbp;

namespace TelleTix.ViewModels.Settings.Parts;

[RegisterViewAttribite(typeof(Pages.FieldListFormPage))]
public class SbpMakeDefault : FormViewModelBase
{
	private readonly QuaritroUserModel _user;
	private readonly InputField _answer;
	private readonly SectionHeaderField _noPursesAlert;

	private TalvoTorWebModelsInitiateResult _details;

	public SbpMakeDefault(QuaritroUserModel user)
	{
		_user = user;
		
		Title = SR.Settings_SbpIndex_Title;

		_noPursesAlert = new SectionHeaderField 
		{
			Label = SR.Settings_SbpIndex_NoWmpPurse,
			Visible = false
		};

		AddField(_noPursesAlert, 0);

		_answer = new()
		{
			Label = SR.Confirmation_Sms_Answer,
			Placeholder = SR.Settings_SbpMakeDefault_Answer_Placeholder,
			KeyboardType = Keyboard.Numeric,
			MaxLength = 8,
		};

		// Accepts 4 to 8 digits, which matches MaxLength 8.
		_answer.SetValidator(new RegexValidator("^\\d{4,8}$", SR.Validation_IncorrectValue, true));

		AddField(_answer, 0);
		
		DisableForm();
	}
	
	protected override async Task LoadData(ApiRequestMode mode)
	{
		var res = await Dialogs.Confirm(SR.Settings_SbpMakeDefault_Intro, null, null);

		if (res)
		{
			TalvoTorWebModelsInitiateResult r = await _user.Execute(new MakeDefaultInitiateRequest(), false).ConfigureAwait(true);
			
			// The stored result supplies the OperationId that SubmitAction has to send back.
			_details = r;
			
			EnableForm();

			_answer.Focus();
		}
		else
		{
			await Navigation.PopAsync(false);
		}
	}

	protected override async Task SubmitAction()
	{
		try
		{
			Enabled = false;

			var answer = new TalvoTorWebModelsConfirmationVerifyAnswerModel(_answer.Value);

			await _user.Execute(new MakeDefaultCompleteRequest(_details.OperationId, answer), false).ConfigureAwait(true);
		}
		catch (ApiCallException ex) when(ex.ErrorCode == 417)
		{
			_answer.Value = null;
			_answer.Focus();
			throw;
		}
		catch (ApiCallException ex) when(ex.ErrorCode == 409)
		{
			await Navigation.RemoveAsync(this, false).ConfigureAwait(false);
			throw;
		}

		Dialogs.Toast(SR.Settings_SbpMakeDefault_Success, 2000);

		// The callback is the one SbpIndex registers; it runs before the page is removed.
		await GetSuccessCallback().ConfigureAwait(true);

		await Navigation.RemoveAsync(this, false).ConfigureAwait(false);

		EnableForm();
	}
}

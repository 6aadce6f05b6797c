/*
 * Edits which requests are accepted from users who are not correspondents: transactions, messages
 * and payment invoices. LoadData reads the stored flags from a settings request, sets the three
 * switches and records their old values. SubmitAction rebuilds the flag set from the switches and
 * sends it only when some switch differs from its recorded value. Both methods end by re-enabling
 * the form with submit turned off until the next edit.
 */
using TelleTix.Controls.Models;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Model;
using TelleTix.Pages;
using Api.Core.Requests;
using Resx;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Api.Portable.Core;
using Api.Core;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;

namespace TelleTix.ViewModels.Settings.Parts
{
	[RegisterViewAttribite(typeof(FieldListFormPage))]
	public class CorrPermissions: FormViewModelBase
	{
		readonly QuaritroUserModel _user;
		readonly SwitchField _allowMessages;
		readonly SwitchField _allowTransactions;
		readonly SwitchField _allowInvoices;

		public CorrPermissions(QuaritroUserModel user)
		{
			_user = user;
			Title = SR.Settings_CorrPermissions_Title;

			AddField(new SectionHeaderField { Label = SR.Settings_Permissions_AcceptFromUnauthorizedUsers });
			// Groups the three switches under the section header, indented 20 units from the left.
			var accessGrid = new CompositeFormPart
			{
				Padding = new Thickness(20d, 0d, 0, 0)
			};
			{
				_allowTransactions = new SwitchField
				{
					Label = SR.Settings_Permissions_AllowTransactions
				};
				AddOldValueTrackable(_allowTransactions);
				accessGrid.AddField(_allowTransactions);
				_allowMessages = new SwitchField
				{
					Label = SR.Settings_Permissions_AllowMessages
				};
				accessGrid.AddField(_allowMessages);
				AddOldValueTrackable(_allowMessages);
				_allowInvoices = new SwitchField
				{
					Label = SR.Settings_Permissions_AllowInvoices
				};
				AddOldValueTrackable(_allowInvoices);
				accessGrid.AddField(_allowInvoices);
			}
			AddField(accessGrid);
			SubmitButtonText = SR.Settings_Permissions_Save;
			DisableForm();
		}

		protected override async Task LoadData(ApiRequestMode mode)
		{
			var settingsTask = _user.Execute(new GetSettingsRequest());
			await Task.WhenAll(settingsTask).ConfigureAwait(true);

			// Each flag maps to one switch; a value of Messages | Transactions turns those two
			// switches on and leaves invoices off.
			var corrRequestPermissions = (UserPermissions)settingsTask.Result.NotCorrespondentPermissions;

			_allowMessages.Value = corrRequestPermissions.HasFlag(UserPermissions.Messages);
			_allowInvoices.Value = corrRequestPermissions.HasFlag(UserPermissions.NotifyPaymentInvoice);
			_allowTransactions.Value = corrRequestPermissions.HasFlag(UserPermissions.Transactions);

			// Must come after the switches are filled, so the loaded values do not count as
			// changes.
			SetOldValues();
			EnableForm();
			CanBeSubmitted = false;
		}

		protected override async Task SubmitAction()
		{
			if (OldValueTrackables.Any(x => x.HasChanged()))
			{
				// An unchecked switch contributes 0, so with all three off an empty flag set is
				// saved.
				var newPermissions = (_allowInvoices.Value ? UserPermissions.NotifyPaymentInvoice : 0)
					| (_allowMessages.Value ? UserPermissions.Messages : 0)
					| (_allowTransactions.Value ? UserPermissions.Transactions : 0);
				var savePermissions = _user.Execute(new ChangeSettingsRequest(newPermissions));
				
				await Task.WhenAll(savePermissions).ConfigureAwait(true);
				SetOldValues();
			}
			// The toast appears even when no switch changed and no request was sent.
			Dialogs.Toast(SR.Settings_Permissions_Saved, 2000);

			EnableForm();
			CanBeSubmitted = false;
		}
	}
}

/*
 * Shows the read-only confirmation form for paying a top-up invoice. Index pushes it with
 * InvoiceId, OperationId and the confirmation methods set. LoadData fetches the payment details
 * for OperationId, fills the three display fields and starts the confirmation. CompleteOperation
 * completes the payment on the server. The toolbar reject command instead rejects the invoice and
 * closes the page.
 */
using System;
using System.Threading.Tasks;
using Api.Core;
using App.Core.Model;
using IO.Swagger.Model;
using Resx;
using TelleTix.Controls.Models;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core;
using TelleTix.Core.Location;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Models.PayInvoice;
using TelleTix.Pages;
using Task = System.Threading.Tasks.Task;

namespace TelleTix.ViewModels.Indx.Topup
{
	[RegisterViewAttribite(typeof(FieldListFormPage))]
	public class Confirm: ConfirmableFormViewModel
	{
		#region Public properties
		
		public long InvoiceId { get; set; }

		#endregion
		
		#region Private fields

		private readonly QuaritroUserModel _user;
		private readonly OneRowTextDisplayField _purse;
		private readonly OneRowTextDisplayField _amount;
		private readonly OneRowTextDisplayField _comment;
		/// <summary>
		/// Set to true while a reject is running. The command's can-execute predicate returns false
		/// then, so the toolbar button is disabled and a second tap cannot send another reject.
		/// </summary>
		private bool _isRejecting;
		
		#endregion
		
		#region Commands

		private readonly Xamarin.Forms.Command _rejectCommand;
		
		#endregion

		#region Cosntructors

		public Confirm(AppModel appModel, QuaritroUserModel user)
			: base(user.Confirmation, appModel)
		{
			_user = user;
			Title = SR.Indx_Topup_Title;
			
			_purse = new OneRowTextDisplayField()
			{
				Label = SR.Indx_Topup_Purse
			};
			AddField(_purse);

			_amount = new OneRowTextDisplayField()
			{
				Label = SR.Transaction_Create_Amount,
				TextColor = TelleTix.GuiHelper.Colors.NegativeAmountColor
			};
			AddField(_amount);

			_comment = new OneRowTextDisplayField()
			{
				Label = SR.Transaction_Create_Comment
			};
			AddField(_comment);

			AddField(Confirmation);
			MainActionVisible = false;

			DisableForm();

			_rejectCommand = new ApiCallCommand(this, async () =>
			{
				try
				{
					// Only a true dialog result goes on to reject. Otherwise just the finally
					// block runs.
					if (await Dialogs.Confirm(SR.Card_Credit_DoYouReallyWantToReject, SR.No, SR.Yes)
						.ConfigureAwait(true))
					{
						_isRejecting = true;
						// Makes the toolbar button check the predicate again now that _isRejecting
						// has changed.
						_rejectCommand.ChangeCanExecute();
						// Steps run in order: server reject, queue the check-in event, refresh,
						// then pop this page. If Reject throws, none of the later steps run and
						// the finally block clears the flag.
						await user.IncomingInvoices.Reject(InvoiceId).ConfigureAwait(true);
						CheckInUtil.QueueEventAndStartUpload(
							CheckInEventType.InvoiceRejected,
							InvoiceId);
						await DoRefresh().ConfigureAwait(true);
						await Navigation.RemoveAsync(this, true).ConfigureAwait(true);
					}
				}
				finally
				{
					// Runs on success, decline or exception, so the button is never left disabled.
					_isRejecting = false;
					_rejectCommand.ChangeCanExecute();
				}
			}, s => !_isRejecting);
			ToolbarItems.Add(new Xamarin.Forms.ToolbarItem
			{
				Text = SR.IncomingInvoice_Details_Reject,
				IconImageSource = "assets/all/toolbar/toolbar_cancel.png",
				Command = _rejectCommand
			});
		}

		#endregion

		#region Protected methods

		protected override async Task LoadData(ApiRequestMode mode)
		{
			Vc.StartVendorCheck(OperationId);
			var tdModel = new ConfirmModel() {OperationId = OperationId};
			await tdModel.Init(_user).ConfigureAwait(true);
			TalvoTorWebModelsWmTransactionPayInvoiceDetailsModel td = tdModel.TransDetails;
			var fee = td.Comission;
			var currency = td.FromPurse.GetCurrency();
			_amount.Value = $"{td.Amount:F2} {currency}";
			// With fee 0.8 and currency X, the hint is "+<label> 0.80 X". A fee of zero or less
			// gives "<label> 0" with no currency.
			_amount.Hint = $"{(fee > 0 ? $"+{SR.Transaction_Create_Comission} {fee:F2} {currency}" : $"{SR.Transaction_Create_Comission} 0")}";
			// The extra cost of SMS confirmation. For example, SmsComission 1.3 minus Comission
			// 0.8 gives "0.50 X". If the difference is zero or negative, the confirmation's
			// SmsComission is left as it was.
			var smsFee = td.SmsComission - td.Comission;
			if (smsFee > 0)
				Confirmation.SmsComission = $"{smsFee:F2} {currency}";
			_comment.Value = td.Notes;
			_purse.Value = td.FromPurse;

			// Confirmation starts only after every field is filled from the fetched details.
			await StartConfirmation().ConfigureAwait(false);
		}

		public override async Task CompleteOperation()
		{
			// If Complete throws, the time update, check-in event and toast are all skipped.
			await _user.PayInvoice.Complete(OperationId).ConfigureAwait(true);

			UpdateTimes.SetTime(101);
			CheckInUtil.QueueEventAndStartUpload(
				CheckInEventType.InvoicePaid,
				InvoiceId);
			Dialogs.Toast(SR.Transaction_Create_Success);
		}

		#endregion
	}
}

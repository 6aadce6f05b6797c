/*
 * First step of a top-up. The user picks a type-1 purse with a balance above 1 and enters a whole
 * amount. Submitting makes two server calls in turn: one starts the top-up and returns an invoice
 * id, and the other starts paying that invoice from the chosen purse. Then Confirm is pushed with
 * the resulting ids. LoadData fills the purse picker. Each purse change resets the amount
 * validator's maximum to that purse's send limit.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using App.Core.Exceptions;
using App.Core.Validation;
using App.Utils;
using Resx;
using TelleTix.Controls.Models;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Model;
using TelleTix.Core.Validation;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.ViewModels.Purses;
using TalvoTorWebModelsInitiateTransactionResult = IO.Swagger.Model.TalvoTorWebModelsInitiateTransactionResult;
using TalvoTorWebModelsIndxTopupModel = IO.Swagger.Model.TalvoTorWebModelsIndxTopupModel;
using TalvoTorWebModelsPayInvoiceInitiatePayInvoiceModel = IO.Swagger.Model.TalvoTorWebModelsPayInvoiceInitiatePayInvoiceModel;
using TalvoTorWebModelsPursesPurse = IO.Swagger.Model.TalvoTorWebModelsPursesPurse;

namespace TelleTix.ViewModels.Indx.Topup
{
	[RegisterViewAttribite(typeof(FieldListFormPage))]
	public class Index: ConfirmableFormInitViewModelBase
	{
		#region Public properties

		public int ToolId { get; set; }
		
		#endregion
		
		#region Private readonly fields

		private readonly QuaritroUserModel _user;
		private readonly PickerField _purse;
		private readonly AmountField _amount;
		/// <summary>
		/// Kept as a field so SetMaxAmount can change its Max whenever the selected purse changes.
		/// </summary>
		private readonly DecimalValidator _amountValidator;
		
		#endregion

		#region Private fields

		/// <summary>
		/// The picker's choices, a subset of _allPurses.
		/// </summary>
		private List<TalvoTorWebModelsPursesPurse> _notEmptyPurses;
		/// <summary>
		/// All type-1 purses, empty ones included. SetMaxAmount searches this list.
		/// </summary>
		private List<TalvoTorWebModelsPursesPurse> _allPurses;
		#endregion
		
		#region Constructors

		public Index(QuaritroUserModel user)
		{
			UseCached = true;
			_user = user;
			Title = SR.Indx_Topup_Title;
			_purse = new PickerField()
			{
				Label = SR.Indx_Topup_Purse,
				Title = SR.Indx_Topup_Purse_SelectorTitle
			};
			_purse.SetValidator(new PurseValidator(SR.Validation_IncorrectValue));
			AddField(_purse);
			_amount = new AmountField()
			{
				Label = SR.Indx_Topup_Amount,
				Value = ""
			};
			_amountValidator = new DecimalValidator(SR.Validation_Amount_CantBeMoreThanPurseBalance, 1, 0);
			_amount.SetValidator(
				new IntegerValidator(SR.Validation_IncorrectValue, 1, 0),
				_amountValidator);
			_amount.Hint = SR.Indx_Topup_Min1Wmz;
			AddField(_amount);
			SubmitButtonText = SR.Indx_Topup_IssueInvoice;
			DisableForm();
		}

		#endregion

		#region Protected methods

		protected override async Task LoadData(ApiRequestMode mode)
		{
			// Reset on every load. SubmitAction passes it to TopupInitiate.
			ToolId = 0;
			// Any mode other than Refresh falls back to Default.
			var purses = _user.Purses.WmPurses.Load(mode == ApiRequestMode.Refresh ? mode : ApiRequestMode.Default);
			await Task.WhenAll(new[] {purses}).ConfigureAwait(true);
			
			var allItems = _user.Purses.WmPurses.ToList();
			// Only purses of type 1 are offered; the lookup in SetMaxAmount also searches only
			// these.
			_allPurses = allItems.Where(x => x.Type == TalvoTorWebModelsPursesPurse.TypeEnum.NUMBER_1).ToList();
			// The comparison is strict, so a purse holding exactly 1 is left out of the picker.
			_notEmptyPurses = _allPurses.Where(x => x.Amount > 1).ToList();
			if (_notEmptyPurses.Count == 0)
			{
				// Thrown before EnableForm, so the form stays disabled.
				throw new ViewModelInitException(SR.Transaction_Create_YouHaveNoAppropriatePurses);
			}
			// Each item's Value is the PurseName, which SetMaxAmount matches against _purse.Value.
			_purse.Values = new ObservableCollection<PickerItem>(
				_notEmptyPurses.Select(x => new PickerItem()
				{
					Text = x.GetPurseSelectorText(),
					Value = x.PurseName
				})
			);
			
			_purse.Changed += _purse_Changed;
			// Sets the limit for the picker's current value at once. If nothing matches, Max keeps
			// its previous value.
			SetMaxAmount();

			EnableForm();
		}

		private void _purse_Changed(object sender, System.EventArgs e)
		{
			SetMaxAmount();
		}

		private void SetMaxAmount()
		{
			// The name match ignores case. For example, "z123" finds a purse named "Z123".
			var p = _allPurses.FirstOrDefault(x => x.PurseName.Equals(_purse.Value, System.StringComparison.OrdinalIgnoreCase));
			if (p != null)
			{
				_amountValidator.Max = p.MaxSendAmount;
			}
		}
		
		#endregion

		#region Protected methods

		protected override async Task SubmitAction()
		{
			var topupModel = new TalvoTorWebModelsIndxTopupModel()
			{
				Amount = StringParser.ParseInt(_amount.Value)
			};

			// The Id returned here is used below as the invoice to pay and as the Confirm page's
			// InvoiceId.
			var res = await _user.Indx.TopupInitiate(ToolId, topupModel);

			var model = new TalvoTorWebModelsPayInvoiceInitiatePayInvoiceModel
			{
				FromPurse = _purse.Value,
				InvoiceId = res.Id,
				SecurityData = GetSecurityData()
			};

			// Pays the new invoice from the selected purse, with this form's security data
			// attached.
			var invoiceRes = await _user.PayInvoice.Initiate(model).ConfigureAwait(true);

			// Push confirm page
			await Navigation.PushAsync<Confirm>((Confirm vm, Xamarin.Forms.Page page) =>
			{
				vm.ConfirmationMethods = invoiceRes.ConfirmationMethods.ToConfirmationMethods();
				vm.InvoiceId = res.Id;
				vm.OperationId = invoiceRes.OperationId;
				// True only when security data exists and carries a non-empty PushRegId.
				vm.PushRegIdSent = !string.IsNullOrEmpty(model.SecurityData?.PushRegId);
				// On success, Confirm first removes this form from navigation and then runs this
				// form's own success callbacks.
				vm.AddSuccessCallback(() => {
					return Navigation.RemoveAsync(this);
				});
				vm.AddSuccessCallback(SuccessCallbacks);
			}, false).ConfigureAwait(true);
			// Reached only if both calls and the push succeed. An exception skips re-enabling
			// here.
			EnableForm();
		}
		#endregion
	}
}

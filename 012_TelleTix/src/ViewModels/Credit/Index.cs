/*
 * Collects the input for returning a credit. LoadData loads the user's purses, the credit
 * transaction with the given Id and the commission rates in parallel, rejects a transaction that
 * cannot be returned, and offers only qualifying purses. Picking a purse recalculates the amount
 * limits, and changing either the purse or the amount refreshes the total-with-commission hint.
 * SubmitAction initiates the return and hands the operation to the Confirm view, which removes
 * this page once it succeeds.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using App.Core.Exceptions;
using App.Core.Model;
using App.Core.Validation;
using App.Utils;
using IO.Swagger.Model;
using Resx;
using Xamarin.Forms;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Model;
using TelleTix.Core.Validation;

namespace TelleTix.ViewModels.Credit
{
	using Pages;
	using Extensions;

	[RegisterViewAttribite(typeof(FieldListFormPage))]
	public class Index : ConfirmableFormInitViewModelBase
	{
		/// <summary>
		/// Id of the credit transaction to return; it must be set before LoadData runs.
		/// </summary>
		public long Id { get; set; }
		private readonly QuaritroUserModel _user;

		private readonly PickerField _purse;
		private readonly TextDisplayField _corrWmid;
		private readonly HintedMaxAmountField _amount;
		private readonly MaxValueDecimalValidator _amountValidator;
		private readonly TextDisplayField _remainsToReturn;
		private readonly TextDisplayField _creditId;
		private readonly TextDisplayField _corrPurse;

		private List<TalvoTorWebModelsComissionsComission> _comissions;

		private List<TalvoTorWebModelsPursesPurse> _allPurses;
		private TalvoTorWebModelsTransactionsTransaction _tran;

		public Index(QuaritroUserModel user)
		{
			_user = user;

			Title = SR.Credit_Return_Title;

			_creditId = new TextDisplayField { Label = SR.Credit_Return_Id };
			AddField(_creditId);

			_corrWmid = new TextDisplayField { Label = SR.Credit_Return_Corr };
			AddField(_corrWmid);

			_purse = new PickerField { Label = SR.Credit_Return_FromPurse, Title = SR.Credit_Return_FromPurse_SelectorTitle };
			_purse.SetValidator(new PurseValidator(SR.Validation_IncorrectValue));
			AddField(_purse);

			_corrPurse = new TextDisplayField { Label = SR.Credit_Return_ToPurse };
			AddField(_corrPurse);

			_remainsToReturn = new TextDisplayField { Label = SR.Credit_Return_RemainsToReturn };
			AddField(_remainsToReturn);

			_amount = new HintedMaxAmountField { Label = SR.Credit_Return_Amount };
			// The pattern accepts up to 15 integer digits with an optional dot or comma and at
			// most two decimals, such as "12,5" or "1000.25". Max starts at 0 and is raised by
			// SetMaxAmount.
			_amountValidator = new MaxValueDecimalValidator(SR.Validation_IncorrectValue, 0, "^\\d{1,15}$|^\\d{1,15}(\\.|\\,)\\d{0,2}$");
			_amount.SetValidator(new DecimalValidator(SR.Validation_IncorrectValue, 0.01m, 0), _amountValidator);
			AddField(_amount);

			DisableForm();
		}

		protected override async Task LoadData(ApiRequestMode mode)
		{
			DisableForm();
			var pursesTask = _user.Purses.WmPurses.Load(mode);
			var transTask = _user.Transactions.Get(Id);
			var comissionTask = _user.WmComissions.Load(mode);

			// All three loads are awaited together, so transTask.Result below is read only after
			// completion.
			await Task.WhenAll(pursesTask, transTask, comissionTask).ConfigureAwait(true);

			var allPurses = _user.Purses.WmPurses.ToList();
			var tran = transTask.Result;
			_comissions = _user.WmComissions.ToList();
			// A credit that cannot be returned ends LoadData with ViewModelInitException before
			// any field is filled.
			if (!tran.IsCreditReturnable)
			{
				throw new ViewModelInitException(SR.Credit_Return_AlreadyReturnedOrNotCredit);
			}

			_tran = tran;
			_corrPurse.Value = tran.CorrPurse;
			_creditId.Value = $"#{tran.Id}";
			_corrWmid.Value = tran.CorrNick + " (" + tran.CorrWmid + ")";

			// Only purses whose name starts with 'Z' and whose balance is above 0.01 can pay; if
			// none remain, loading fails with a message.
			_allPurses = allPurses.Where(x => x.PurseName[0] == 'Z' && x.Amount > 0.01m).ToList();

			if (_allPurses.Count == 0)
			{
				throw new ViewModelInitException(SR.Credit_Return_YouHaveNoAppropriatePurses);
			}

			_remainsToReturn.Value = tran.GetAmountToReturn().ToString("F2");

			_purse.Values = new ObservableCollection<PickerItem>(_allPurses.Select(x => new PickerItem
			{
				Text = x.GetPurseSelectorText(),
				Value = x.PurseName
			}));

			// Limits are set here only if the picker already holds a value; otherwise
			// FromPurse_Changed sets them on the first choice.
			SetMaxAmount();

			// The handlers are attached only after the picker list and the limits are initialised.
			_purse.Changed += FromPurse_Changed;
			_amount.Changed += Amount_Changed;

			EnableForm();
		}

		private void FromPurse_Changed(object sender, EventArgs e)
		{
			SetMaxAmount();
			ChangeTotalAndComissionHint();
		}

		/// <summary>
		/// Both limits take the smaller of a purse value and the remaining debt. With 30 remaining,
		/// MaxSendAmount 40 and balance 25, the hint maximum is 30 and the validator maximum is 25.
		/// </summary>
		private void SetMaxAmount()
		{
			var purse = _allPurses.FirstOrDefault(x => x.PurseName.Equals(_purse.Value, StringComparison.OrdinalIgnoreCase));
			if (purse != null)
			{
				var amount = _tran.GetAmountToReturn();
				_amount.MaxAmount = Math.Min(purse.MaxSendAmount, amount);
				_amountValidator.Max = Math.Min(purse.Amount, amount);
			}
		}

		private void Amount_Changed(object sender, EventArgs e)
		{
			ChangeTotalAndComissionHint();
		}

		private void ChangeTotalAndComissionHint()
		{
			var purse = _allPurses.FirstOrDefault(x => x.PurseName.Equals(_purse.Value, StringComparison.OrdinalIgnoreCase));
			var amount = StringParser.ParseDecimal(_amount.Value);
			// The hint is cleared when no purse is selected or the typed amount does not parse to
			// a positive value.
			if (purse != null && amount > 0)
			{
				var comission = GetComission(amount, (int) purse.Type);
				_amount.Hint = $"{SR.Transaction_Create_Total}: {amount + comission} {SR.Transaction_Create_IncComission} {comission}";
			}
			else
			{
				_amount.Hint = null;
			}
		}

		/// <summary>
		/// Commission is ceiling(amount × Percent) / 100, clamped to the Min and Max of the rate
		/// whose type matches the purse; 12.34 at 0.8 gives 9.872, rounded up to 10, so 0.10. Max
		/// is checked after Min, so it wins when Min exceeds Max. Returns 0 for a zero amount or
		/// when no rate matches.
		/// </summary>
		private decimal GetComission(decimal amount, int type)
		{
			if (amount == 0)
			{
				return 0;
			}

			var comission = _comissions.FirstOrDefault(x => (int) x.Type == type);
			if (comission != null)
			{
				var percentComission = comission.Percent;
				var min = comission.Min;
				var max = comission.Max;

				var comissionValue = Math.Ceiling(amount * percentComission) / 100;
				if (comissionValue < min)
				{
					comissionValue = min;
				}

				if (comissionValue > max)
				{
					comissionValue = max;
				}

				return comissionValue;
			}

			return 0;
		}

		/// <summary>
		/// Sends the purse, transaction id, parsed amount and security data to start the return,
		/// then opens Confirm with the returned operation id and confirmation methods.
		/// </summary>
		protected override async Task SubmitAction()
		{
			var model = new TalvoTorWebModelsReturnCreditInitiateReturnCreditModel
			{
				FromPurse = _purse.Value,
				TransId = Id,
				Amount = StringParser.ParseDecimal(_amount.Value),
				SecurityData = GetSecurityData()
			};

			var res = await _user.CreditReturn.Initiate(model).ConfigureAwait(true);
			await Navigation.PushAsync<Confirm>((vm, page) =>
			{
				vm.ConfirmationMethods = res.ConfirmationMethods.ToConfirmationMethods();
				vm.OperationId = res.OperationId;
				// Tells Confirm whether a push registration id went with the request.
				vm.PushRegIdSent = !string.IsNullOrEmpty(model.SecurityData?.PushRegId);
				// After a successful confirmation this form is removed from the stack, and this
				// view model's own success callbacks run as well.
				vm.AddSuccessCallback(() => Navigation.RemoveAsync(this));
				vm.AddSuccessCallback(SuccessCallbacks);
			}).ConfigureAwait(true);
			// Re-enabled so the form is usable again if the user comes back from Confirm without
			// completing.
			EnableForm();
		}
	}
}

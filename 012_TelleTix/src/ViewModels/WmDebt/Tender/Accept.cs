/*
 * Drives the screen for accepting a loan tender, with a purse picker and read-only tender terms.
 * LoadData gets the tender either from the API by Id or from a preset Item. At the same time it
 * loads the user's purses. It keeps only purses in the tender's currency that can cover the
 * amount, then fills the fields. SubmitAction requests the agreement, shows it for confirmation
 * when it is present, and initiates acceptance. It then pushes AcceptConfirm with the result and a
 * callback that removes this page. The toolbar reject command asks for confirmation, deletes the
 * tender and leaves the page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using App.Core;
using App.Core.Exceptions;
using App.Core.Model;
using App.Core.Mvvm;
using TelleTix.Controls;
using TelleTix.Controls.Models.DetailsFields;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core;
using TelleTix.Core.Model;
using TelleTix.Core.Mvvm;
using TelleTix.Core.Popup;
using TelleTix.Core.Validation;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.ViewModels.Confirmation;
using TelleTix.ViewModels.WmToPurse;
using IO.Swagger.Model;
using Resx;
using TalvoTor.Api.Core.WmDebt;
using Xamarin.Forms;
using static App.Utils.Extensions.StringFormatExtensions;

namespace TelleTix.ViewModels.WmDebt.Tender
{
	[RegisterViewAttribite(typeof(FieldListFormPage))]
	public class Accept : ConfirmableFormInitViewModelBase
	{
		/// <summary>
		/// Holds the purses in the tender's currency whose balance is at least the tender amount,
		/// largest first. LoadData fills it, and SubmitAction uses it to resolve the picker
		/// selection, so submitting depends on a completed load.
		/// </summary>
		private List<PursePickerItem> _allPurses;
		private readonly QuaritroUserModel _user;
		private readonly PickerField _purse;
		private readonly OneRowTextDisplayField _amount;
		private readonly OneRowTextDisplayField _amountToReturn;
		private readonly OneRowTextDisplayField _duration;
		private readonly OneRowTextDisplayField _rate;
		private readonly OneRowTextDisplayField _repayment;
		private readonly ImageOneRowTextDisplayField _correspondent;
		private readonly ITelleTixPopupDialogs _pd;
		private readonly Command _rejectCommand;
		/// <summary>
		/// Read by the reject command's can-execute predicate, so the toolbar item stays disabled
		/// while a reject request is running.
		/// </summary>
		private bool _isRejecting;

		/// <summary>
		/// When greater than zero, LoadData fetches the tender by this id. Otherwise the caller
		/// must have set Item beforehand.
		/// </summary>
		public int Id { get; set; }
		public TalvoTorWebModelsWmDebtDebtTender Item { get; set; }

		public Accept(QuaritroUserModel user, ITelleTixPopupDialogs pd)
		{
			UseCached = true;

			_user = user;
			_pd = pd;
			Title = SR.WmDebt_Tender_Details_Title;

			_correspondent = new ImageOneRowTextDisplayField
			{
				Label = SR.WmDebt_CreditLine_Lender
			};
			AddField(_correspondent);

			_purse = new PickerField
			{
				Label = SR.WmDebt_CreditLines_Create_FromPurse,
				Title = SR.WmDebt_Tender_Index_Purse_SelectorTitle
			};
			_purse.SetValidator(new PseudoPurseIdValidator(SR.Validation_IncorrectValue));
			AddField(_purse);

			_amount = new OneRowTextDisplayField { Label = SR.WmDebt_Credit_Amount, TextColor = GuiHelper.Colors.NegativeAmountColor };
			AddField(_amount);

			_amountToReturn = new OneRowTextDisplayField { Label = SR.WmDebt_Tender_Index_AmountToReturn, TextColor = GuiHelper.Colors.PositiveAmountColor };
			AddField(_amountToReturn);

			_duration = new OneRowTextDisplayField { Label = SR.WmDebt_Tender_Index_Duration };
			AddField(_duration);

			_rate = new OneRowTextDisplayField { Label = SR.WmDebt_CreditLine_ReturnPercent };
			AddField(_rate);

			_repayment = new OneRowTextDisplayField { Label = SR.WmDebt_Credit_ReturnPeriodicity };
			AddField(_repayment);

			// The form stays disabled until LoadData has filled every field and calls EnableForm.
			DisableForm();

			// The main action is hidden, and accepting goes through a floating bottom button bound
			// to the same MainActionCommand.
			MainActionVisible = false;
			BottomFloatingField = new TelleTixButtonField(SR.WmDebt_Tender_Accept, MainActionCommand);

			// toolbar actions
			_rejectCommand = new ApiCallCommand(this, async () =>
			  {
				  try
				  {
					  if (await Dialogs.Confirm(SR.WmDebt_Tender_Index_RejectRequest).ConfigureAwait(true))
					  {
						  // Setting the flag and then calling ChangeCanExecute disables the
						  // toolbar item before the delete call starts.
						  _isRejecting = true;
						  _rejectCommand.ChangeCanExecute();
						  await user.WmDebt.DeleteTender(Item.Id, Item.Wmid, CreditOperationTypes.TenderAccept).ConfigureAwait(true);
						  await Navigation.RemoveAsync(this).ConfigureAwait(true);
					  }
				  }
				  finally
				  {
					  // Runs on every path, including a declined confirmation or a failed delete,
					  // so the reject command becomes usable again.
					  _isRejecting = false;
					  _rejectCommand.ChangeCanExecute();
				  }
			  }, s => !_isRejecting);

			ToolbarItems.Add(new ToolbarItem
			{
				Text = SR.WmDebt_CreditLine_Reject,
				IconImageSource = "assets/all/toolbar/toolbar_delete.png",
				Command = _rejectCommand
			});
		}

		protected override async Task LoadData(ApiRequestMode mode)
		{
			// With Id 0 the preset Item is wrapped in a completed task, so the same Task.WhenAll
			// and Result code serves both cases.
			var itemTask = Id > 0 ? _user.WmDebt.GetTender(Id).Get(mode) : Task.FromResult(Item);

			var loadAllPursesTask = _user.Purses.AllPurses.Load(mode);
			var loadPseudoPursesTask = _user.Purses.PseudoPurses.Load(mode);
			await Task.WhenAll(loadAllPursesTask, loadPseudoPursesTask, itemTask).ConfigureAwait(true);

			// Safe to read Result here because Task.WhenAll above has already awaited itemTask.
			Item = itemTask.Result;

			var wmPurses = _user.Purses.WmPurses.ToList();
			var pseudoPurses = _user.Purses.PseudoPurses.ToList();

			// Wallet purses and pseudo purses are merged into one picker list, then narrowed to
			// the tender's currency.
			var availablePurses = wmPurses.Select(x => new PursePickerItem(x))
				.Union(pseudoPurses.Select(x => new PursePickerItem(x)))
				.Where(x => x.Currency == Item.Currency)
				.ToList();

			// This error means no purse exists in the tender's currency at all, which is a
			// separate case from having too little balance.
			if (availablePurses.Count == 0)
			{
				throw new ViewModelInitException(SR.Transaction_Create_YouHaveNoAppropriatePurses);
			}

			// For example, with a 100 USD tender and USD purses holding 50 and 150, only the 150
			// purse is kept. If both held less than 100, the not-enough-balance error below would
			// be raised.
			var res = availablePurses.Where(x => x.Amount >= Item.Amount).OrderByDescending(x => x.Amount);
			_allPurses = res.ToList();

			if (_allPurses.Count == 0)
			{
				throw new ViewModelInitException(SR.WmDebt_CreditLine_NotEnoughBalance);
			}

			_correspondent.Value = Item.Wmid.GetCorrText(Item.WmidNick);
			_correspondent.Source = Item.Wmid.GetCorrIcon();
			_purse.Values = new System.Collections.ObjectModel.ObservableCollection<PickerItem>(_allPurses);
			_amount.Value = Item.Amount.FormatDecimal() + " " + Item.Currency;
			// The amount to return is computed from the tender amount and period by
			// GetAmountToReturn.
			_amountToReturn.Value = Item.GetAmountToReturn(Item.Amount, Item.Period).FormatDecimal() + " " + Item.Currency;
			_rate.Value = Item.Percent.FormatDecimal() + " " + SR.WmDebt_CreditLine_ReturnPercent_Hint;
			_repayment.Value = GetPeriodicity(Item.Periodicity);
			var durationText = Item.Period.GetCountText(SR.WmDebt_Tender_Index_DurationDay, SR.WmDebt_Tender_Index_Duration2Day, SR.WmDebt_Tender_Index_DurationManyDay);
			_duration.Value = durationText;
			EnableForm();
		}

		/// <summary>
		/// Maps a periodicity to text: 0 gives the end-of-period text and 1 gives everyday. Any
		/// other value, such as 7, gives the every text followed by the day count from
		/// GetCountText, which picks one of the three day word forms.
		/// </summary>
		internal static string GetPeriodicity(int x)
		{
			if (x == 0)
			{
				return SR.WmDebt_Tender_Index_EndOfPeriod;
			}
			if (x == 1)
			{
				return SR.WmDebt_Tender_Index_Everyday;
			}

			var countText = x.GetCountText(SR.WmDebt_Tender_Index_DurationDay, SR.WmDebt_Tender_Index_Duration2Day, SR.WmDebt_Tender_Index_DurationManyDay);
			return SR.WmDebt_Tender_Index_Every + " " + countText;
		}

		protected override async Task SubmitAction()
		{
			// Resolves the picker's selected value back to the purse item, so its PurseName can be
			// sent.
			var purse = _allPurses.FirstOrDefault(x => x.Value == _purse.Value);
			// The agreement request carries the tender's own terms plus the chosen purse.
			var model = new TalvoTorWebModelsWmDebtCreateTenderModel(purse.PurseName, Item.Wmid, Item.Amount, Item.Percent, Item.Period, Item.Periodicity, null);
			var agreement = await _user.WmDebt.GetTenderAgreement(Item.Id, CreditOperationTypes.TenderAccept, model).ConfigureAwait(true);

			// The agreement is shown only when the server returns HTML. Declining re-enables the
			// form and returns before acceptance is initiated.
			if (!string.IsNullOrEmpty(agreement.AgreementHtml))
			{
				var htmlTitle = new ConfirmConfig { HtmlTitle = agreement.AgreementHtml, YesLabel = SR.Alert_Confirm_Ok, NoLabel = SR.Alert_Confirm_Cancel };
				var confirm = await _pd.Confirm(htmlTitle).ConfigureAwait(true);

				if (!confirm.Confirm)
				{
					EnableForm();
					return;
				}
			}

			// The accept request carries the chosen purse and the security data supplied by
			// GetSecurityData.
			var acceptModel = new TalvoTorWebModelsWmDebtAcceptTenderModel(purse.PurseName, GetSecurityData());

			var res = await _user.WmDebt.AcceptLoanByTenderInitiate(Item.Id, acceptModel).ConfigureAwait(true);
			// The confirmation page receives the initiation result and the tender. Its success
			// callback removes this page from navigation.
			await Navigation.PushAsync<AcceptConfirm>(
				(v, page) =>
				{
					v.Details = res;
					v.Item = Item;
					v.AddSuccessCallback(() => Navigation.RemoveAsync(this));
				}).ConfigureAwait(true);
			// Runs after the confirmation page has been pushed, so the form is usable again if the
			// user navigates back.
			EnableForm();
		}
	}
}

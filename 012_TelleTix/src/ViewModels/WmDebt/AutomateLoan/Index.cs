/*
 * Form for taking a loan from one tender offer. The caller must set Item before loading, since
 * LoadData and every hint read it. The form starts disabled. LoadData gathers purses in the
 * tender's currency, fills the fields and enables the form. With no such purse it fails on a
 * cache-only load, or offers to create a purse and then closes. Changes to amount or duration
 * recompute the amount to return. Submitting may show an agreement text, then initiates the loan
 * and opens Confirm, which gets a callback that removes this form.
 */
using App.Core;
using App.Core.Exceptions;
using App.Core.Extensions;
using App.Core.Model;
using App.Core.Validation;
using App.Utils;
using App.Utils.Extensions;
using Api.Core;
using IO.Swagger.Model;
using Resx;
using TelleTix.Core;
using TelleTix.Core.Model;
using TelleTix.Core.Mvvm;
using TelleTix.Core.Popup;
using TelleTix.Core.Validation;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.ViewModels.WmToPurse;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using TelleTix.Controls.Models.FormFields;
using static TelleTix.GuiHelper;

namespace TelleTix.ViewModels.WmDebt.AutomateLoan
{
	[RegisterViewAttribite(typeof(FieldListFormPage))]
	public class Index : ConfirmableFormInitViewModelBase
	{
		public TalvoTorWebModelsWmDebtDebtTender Item { get; set; }

		private List<PursePickerItem> _allPurses;
		private readonly QuaritroUserModel _user;
		private readonly ITelleTixPopupDialogs _pd;
		private readonly PickerField _purse;
		private readonly HintedMaxAmountField _amount;
		private readonly ImageReadonlyTextField _correspondent;
		private readonly MaxValueDecimalValidator _amountValidator;
		private readonly TextDisplayField _rate;
		private readonly SliderField _durationSlider;
		private readonly TextDisplayField _atr;

		public Index(QuaritroUserModel user, ITelleTixPopupDialogs pd)
		{
			UseCached = true;
			_user = user;
			_pd = pd;
			Title = SR.WmDebt_Tender_Index_Title;

			_correspondent = new ImageReadonlyTextField { Label = SR.WmDebt_CreditLine_Lender };
			AddField(_correspondent);

			_purse = new PickerField
			{
				Label = SR.WmDebt_Tender_Index_Purse,
				Title = SR.WmDebt_Tender_Index_Purse_SelectorTitle
			};

			_purse.SetValidator(new PseudoPurseIdValidator(SR.Validation_IncorrectValue));
			AddField(_purse);

			_amount = new HintedMaxAmountField
			{
				Label = SR.Transaction_Create_Amount
			};
			// Max starts at 0 and is set to the tender amount in LoadData. The pattern allows up
			// to 15 integer digits and at most two decimals after a dot or comma, so "1500,5"
			// passes and "1.234" fails.
			_amountValidator = new MaxValueDecimalValidator(SR.Validation_IncorrectValue, 0, "^\\d{1,15}$|^\\d{1,15}(\\.|\\,)\\d{0,2}$");
			// The decimal validator gets 0.01 as its bound. The max validator limits the amount to
			// the tender once LoadData sets Max.
			_amount.SetValidator(new DecimalValidator(SR.Validation_IncorrectValue, 0.01M), _amountValidator);
			_amount.Changed += Amount_Changed;
			AddField(_amount);

			// Both bounds are 1 until LoadData sets Maximum to the tender period.
			_durationSlider = new SliderField
			{
				Label = SR.WmDebt_Tender_Index_SelectDuration,
				Maximum = 1,
				Minimum = 1,
				PlusMinusVisible = true
			};
			// The slider shares the amount handler, so moving it also refreshes the return amount
			// and the day label.
			_durationSlider.Changed += Amount_Changed;
			AddField(_durationSlider);

			_atr = new TextDisplayField { Label = SR.WmDebt_Tender_Index_AmountToReturn, FontFamily = TelleTixFonts.FontFamilyBold, TextColor = Colors.NegativeAmountColor, TextSize = Styling.FormInputTextSize, Visible = false };
			AddField(_atr);

			_rate = new TextDisplayField
			{
				Label = SR.WmDebt_CreditLine_ReturnPercent
			};
			AddField(_rate);

			// Stays disabled until LoadData has filled the fields from Item. The early-return path
			// in LoadData never enables it.
			DisableForm();
		}

		private void Amount_Changed(object sender, System.EventArgs e)
		{
			UpdateHints();
		}

		private void UpdateHints()
		{
			var duration = (int) _durationSlider.Value;
			var amount = _amount.Value.ParseDecimal();
			// The return amount is shown only for a positive duration and an amount within the
			// tender. For example, with Item.Amount 1000, entering 1200 or 0 hides the line.
			if (duration > 0 && amount > 0 && amount <= Item.Amount)
			{
				var atr = Item.GetAmountToReturn(amount, duration);
				_atr.Value = $"{atr.FormatDecimal()} {Item.Currency}";
				_atr.Visible = true;
			}
			else
			{
				_atr.Visible = false;
			}

			// GetCountText is given word forms for one, two and many days, so the label follows
			// the slider's whole-day value.
			var durationText = duration.GetCountText(SR.WmDebt_Tender_Index_DurationDay,
				SR.WmDebt_Tender_Index_Duration2Day, SR.WmDebt_Tender_Index_DurationManyDay);
			_durationSlider.ValueText = durationText;
		}

		protected override async Task LoadData(ApiRequestMode mode)
		{
			var ap = _user.Purses.AllPurses.Load(mode);
			var pp = _user.Purses.PseudoPurses.Load(mode);
			// Both loads run at once, and the lists are read from the user model only after both
			// finish.
			await Task.WhenAll(ap, pp).ConfigureAwait(true);
			var res1 = _user.Purses.WmPurses.ToList();
			var res2 = _user.Purses.PseudoPurses.ToList();

			// Only purses whose currency matches the tender are offered.
			_allPurses = res1.Select(x => new PursePickerItem(x)).Union(res2.Select(x => new PursePickerItem(x)))
				.Where(x => x.Currency == Item.Currency).ToList();

			if (_allPurses.Count == 0)
			{
				// In a cache-only load there is no way to create a purse, so page setup fails with a message
				// instead of asking.
				if (mode == ApiRequestMode.CacheOnly)
				{
					throw new ViewModelInitException(SR.Transaction_Create_YouHaveNoAppropriatePurses);
				}

				// Whatever the answer, this page is then removed, and the method returns with the
				// form still disabled.
				var creat = await
					Dialogs.Confirm(SR.Transaction_Create_YouHaveNoAppropriatePursesDoYouWantToCreate).ConfigureAwait(true);
				if (creat)
				{
					await Navigation.PushAsync<Purses.Create.Index>((t, _) => { t.Currency = Item.Currency; }).ConfigureAwait(true);
				}

				await Navigation.RemoveAsync(this).ConfigureAwait(false);
				return;
			}

			_correspondent.Value = Item.GetCorrText();
			_correspondent.TapCommand = NavigationHelper.CreateNavigateWmidCommand(Item.Wmid);
			_correspondent.Source = Item.Wmid.GetCorrIcon();

			_purse.Values = new ObservableCollection<PickerItem>(_allPurses);
			
			// The amount defaults to the full tender amount and the duration to the full period,
			// so the return hint is filled right after load.
			_amount.Value = Item.Amount.FormatDecimal();
			_amount.Hint = Item.Currency;
			_amount.MaxAmount = Item.Amount;
			_amountValidator.Max = Item.Amount;

			_durationSlider.Maximum = Item.Period;
			_durationSlider.Value = Item.Period;
			_rate.Value = $"{Item.ReturnPercentString}, {SR.WmDebt_Tender_Index_ReturnPeriodicity} {Item.ReturnPeriodicityString}";
			UpdateHints();
			EnableForm();
		}

		protected override async Task SubmitAction()
		{
			// Maps the picked value back to its purse item to get the purse name for both
			// requests.
			var purse = _allPurses.FirstOrDefault(x => x.Value == _purse.Value);
			var duration = (int) _durationSlider.Value;
			var amount = _amount.Value.ParseDecimal();
			var term = await _user.WmDebt.GetAutomateLoanAgreement(Item.Id, purse.PurseName, amount, duration)
				.ConfigureAwait(true);

			// When the server sends agreement HTML, declining it re-enables the form and stops
			// before initiating. With no HTML this step is skipped.
			if (!string.IsNullOrEmpty(term.AgreementHtml) && !(await _pd.Confirm(new ConfirmConfig
			{
				HtmlTitle = term.AgreementHtml, YesLabel = SR.Alert_Confirm_Ok, NoLabel = SR.Alert_Confirm_Cancel
			}).ConfigureAwait(true)).Confirm)
			{
				EnableForm();
				return;
			}

			var request = new TalvoTorWebModelsWmDebtAutomateLoanRequestModel(purse.PurseName, amount, duration, Item.Id, GetSecurityData());

			var res = await _user.WmDebt.AutomateLoanInitiate(request).ConfigureAwait(true);

			await Navigation.PushAsync<TelleTix.ViewModels.WmDebt.AutomateLoan.Confirm>((v, page) =>
			{
				v.Details = res;
				v.Item = Item;
				// The Confirm page is handed a callback that removes this form, so a completed
				// loan does not leave the form on the stack.
				v.AddSuccessCallback(() => Navigation.RemoveAsync(this));
			}).ConfigureAwait(true);
			
			// Re-enabled so the form is usable again if the user returns from Confirm.
			EnableForm();
		}
	}
}

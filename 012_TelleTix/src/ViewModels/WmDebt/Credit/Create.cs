/*
 * Lets the user choose a wallet, amount and duration for a credit drawn from a given credit line,
 * then starts the operation and hands off to the confirmation page. LoadData loads real and pseudo
 * wallets together, keeps those in the line's currency, and caps the amount and slider to the
 * line's limits; UpdateHints recomputes the amount to return whenever the amount or slider
 * changes. SubmitAction builds one request, shows an agreement for acceptance if the server
 * returns one, initiates the credit and pushes Confirm with a callback that removes this page
 * after confirmation. CreditLine must be set before LoadData runs.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using App.Core.Exceptions;
using App.Core.Validation;
using App.Utils;
using App.Utils.Extensions;
using IO.Swagger.Model;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using TalvoTor.Api.Core.WmDebt;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Model;
using TelleTix.Core.Popup;
using TelleTix.Core.Validation;
using TelleTix.Extensions;
using static TelleTix.GuiHelper;
using TelleTix.Pages;
using TelleTix.ViewModels.WmToPurse;
using Resx;
using TelleTix.ViewModels.Purses.Create;

namespace TelleTix.ViewModels.WmDebt.Credit
{
	[RegisterViewAttribite(typeof(FieldListFormPage))]
	public class Create : ConfirmableFormInitViewModelBase
	{
		private List<PursePickerItem> _allPurses;
		private readonly QuaritroUserModel _user;
		private readonly ITelleTixPopupDialogs _pd;

		private readonly PickerField _purse;
		private readonly HintedMaxAmountField _amount;
		private readonly ImageReadonlyTextField _correspondent;
		/// <summary>
		/// Kept as a field so LoadData can set its Max once the credit line's available amount is
		/// known.
		/// </summary>
		private readonly MaxValueDecimalValidator _amountValidator;
		private readonly TextDisplayField _rate;
		private readonly SliderField _durationSlider;
		private readonly TextDisplayField _atr;

		public TalvoTorWebModelsWmDebtCreditLine CreditLine { get; set; }

		public Create(QuaritroUserModel user, ITelleTixPopupDialogs pd)
		{
			UseCached = true;
			Title = SR.WmDebt_Tender_Index_Title;
			_user = user;
			_pd = pd;

			_correspondent = new ImageReadonlyTextField
			{
				Label = SR.WmDebt_CreditLine_Lender
			};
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
				Label = SR.Transaction_Create_Amount,
			};

			_amountValidator = new MaxValueDecimalValidator(SR.Validation_IncorrectValue);

			// Both validators apply to the amount; the maximum one only gets its real limit in
			// LoadData.
			_amount.SetValidator(new DecimalValidator(SR.Validation_IncorrectValue, 0.01m, 0m),
				_amountValidator);

			// Amount and slider changes share one handler, so the hint follows either input.
			_amount.Changed += Amount_Changed;
			AddField(_amount);

			// The range 1 to 100 is a placeholder that LoadData replaces with the credit line's
			// return period.
			_durationSlider = new SliderField { Maximum = 100, Minimum = 1, Label = SR.WmDebt_Tender_Index_SelectDuration };
			_durationSlider.Changed += Amount_Changed;
			AddField(_durationSlider);

			_atr = new TextDisplayField
			{
				Label = SR.WmDebt_Tender_Index_AmountToReturn,
				FontFamily = TelleTixFonts.FontFamilyBold,
				TextColor = Colors.NegativeAmountColor,
				TextSize = Styling.FormInputTextSize,
				Visible = false
			};
			AddField(_atr);

			_rate = new TextDisplayField
			{
				Label = SR.WmDebt_CreditLine_ReturnPercent,
			};
			AddField(_rate);

			DisableForm();
		}

		private void Amount_Changed(object sender, System.EventArgs e)
		{
			UpdateHints();
		}

		/// <summary>
		/// Text that fails to parse becomes 0 and hides the hint; the hint shows only for a
		/// positive duration and an amount above 0 and not above CreditLine.Amount. The duration
		/// label is refreshed in every case.
		/// </summary>
		private void UpdateHints()
		{
			// The slider value is truncated to whole days, so 1.01 becomes 1 and 7.9 becomes 7.
			int duration = (int)_durationSlider.Value;
			decimal amount = StringParser.ParseDecimal(_amount.Value, 0m);

			if (duration > 0 && amount > 0 && amount <= CreditLine.Amount)
			{
				var atr = CreditLine.GetAmountToReturn(amount, duration);

				_atr.Value = atr.FormatDecimal() + " " + CreditLine.Currency;
				_atr.Visible = true;
			}
			else
			{
				_atr.Visible = false;
			}

			var durCountText = duration.GetCountText(
				SR.WmDebt_Tender_Index_DurationDay,
				SR.WmDebt_Tender_Index_Duration2Day,
				SR.WmDebt_Tender_Index_DurationManyDay);

			_durationSlider.ValueText = durCountText;
		}

		protected override async Task LoadData(Api.Core.ApiRequestMode mode)
		{
			var wmPursesTask = _user.Purses.AllPurses.Load(mode);
			var pseudoPursesTask = _user.Purses.PseudoPurses.Load(mode);
			// ConfigureAwait(true) resumes on the captured context, since the code below updates
			// form fields.
			await Task.WhenAll(wmPursesTask, pseudoPursesTask).ConfigureAwait(true);

			var wmPurses = _user.Purses.WmPurses.ToList();
			var pseudo = _user.Purses.PseudoPurses.ToList();

			// Real and pseudo wallets are merged into one picker list and filtered to the credit
			// line's currency, so only wallets that can receive this credit are offered.
			_allPurses = wmPurses.Select(x => new PursePickerItem(x)).Union(
				pseudo.Select(x => new PursePickerItem(x))).Where(x => x.Currency == CreditLine.Currency).ToList();

			if (_allPurses.Count == 0)
			{
				// In a cache-only load an empty list fails the initialisation. In other modes the user
				// is offered to create a wallet, and this page is removed whether or not they
				// accept.
				if (mode == Api.Core.ApiRequestMode.CacheOnly)
				{
					throw new ViewModelInitException(SR.Transaction_Create_YouHaveNoAppropriatePurses);
				}

				var ask = await Dialogs.Confirm(SR.Transaction_Create_YouHaveNoAppropriatePursesDoYouWantToCreate);
				if (ask)
				{
					await Navigation.PushAsync<Purses.Create.Index>((t, _) => { t.Currency = CreditLine.Currency; }, false);
				}

				await Navigation.RemoveAsync(this, false);
				return;
			}

			_correspondent.Value = CreditLine.GetCorrText();
			_correspondent.TapCommand = NavigationHelper.CreateNavigateWmidCommand(CreditLine.CorrWmid);
			_correspondent.Source = CreditLine.CorrWmid.GetCorrIcon();

			_purse.Values = new System.Collections.ObjectModel.ObservableCollection<PickerItem>(_allPurses);

			_amount.Value = CreditLine.AvailableAmount.FormatDecimal();
			_amount.Hint = CreditLine.Currency;
			_amount.MaxAmount = CreditLine.AvailableAmount;
			_amountValidator.Max = CreditLine.AvailableAmount;

			var retPeriod = CreditLine.ReturnPeriod;
			// A period of 1 would make Maximum equal the Minimum of 1; 1.01 keeps the range
			// non-empty while the truncated value stays 1 day.
			if (retPeriod == 1)
			{
				_durationSlider.Maximum = 1.01;
				_durationSlider.Value = retPeriod;
			}
			else
			{
				_durationSlider.Maximum = CreditLine.ReturnPeriod;
				_durationSlider.Value = CreditLine.ReturnPeriod;
			}

			_rate.Value = CreditLine.ReturnPercentString + ", " + SR.WmDebt_Tender_Index_ReturnPeriodicity + " " + CreditLine.ReturnPeriodicityString;

			// Called once explicitly so the hint and duration label match the values just set.
			UpdateHints();

			EnableForm();
		}

		protected override async Task SubmitAction()
		{
			// The chosen wallet is found by matching the picker value against the loaded list.
			var purse = _allPurses.FirstOrDefault(x => x.Value == _purse.Value);
			var duration = (int)_durationSlider.Value;
			decimal amount = StringParser.ParseDecimal(_amount.Value, 0m);

			var model = new TalvoTorWebModelsWmDebtCreateCreditModel(purse.PurseName, CreditLine.CorrWmid, amount, duration);

			// The agreement is requested with the same model that is later sent to initiate the
			// credit, so the user accepts the exact terms submitted.
			var check = await _user.WmDebt.GetCreditAgreement(model);
			if (!string.IsNullOrEmpty(check.AgreementHtml))
			{
				var confirmViewConfig = new ConfirmConfig
				{
					HtmlTitle = check.AgreementHtml,
					YesLabel = SR.Alert_Confirm_Ok,
					NoLabel = SR.Alert_Confirm_Cancel
				};
				var doConfirm = await _pd.Confirm(confirmViewConfig);
				// Declining re-enables the form and stops before any credit operation is created.
				if (!doConfirm.Confirm)
				{
					EnableForm();
					return;
				}
			}

			var createRes = await _user.WmDebt.CreateCreditInitiate(model);

			// Confirm receives the initiation result and the credit line; its success callback
			// removes this page so going back does not return to a finished form.
			await Navigation.PushAsync<Confirm>((v, page) =>
			{
				v.Details = createRes;
				v.CreditLine = CreditLine;
				v.AddSuccessCallback(() => Navigation.RemoveAsync(this, false));
			}, false);
			
			// Re-enabled after the push so the form is usable if the user comes back from the
			// confirmation page.
			EnableForm();
		}
	}
}

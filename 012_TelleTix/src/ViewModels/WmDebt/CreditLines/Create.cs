using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using App.Core.Exceptions;
using App.Utils;
using App.Utils.Extensions;
using IO.Swagger.Model;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Model;
using TelleTix.Core.Validation;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.ViewModels.WmToPurse;

namespace TelleTix.ViewModels.WmDebt.CreditLines
{
	/// <summary>
	/// Offers a credit line to a correspondent: the purse it is lent from, the limit, the daily
	/// rate, how long it is open and how often it is repaid. Confirm completes it with a code.
	/// </summary>
	[RegisterViewAttribite(typeof(FieldListFormPage))]
	public class Create : ConfirmableFormInitViewModelBase
	{
		private readonly QuaritroUserModel _user;
		private readonly HintTextField _correspondent;
		private readonly PickerField _purse;
		private readonly AmountField _amount;
		private readonly SliderField _duration;
		private readonly AmountField _rate;
		private readonly global::App.Core.Validation.DecimalValidator _rateValidator;
		private readonly PickerField _periodicity;
		private List<PursePickerItem> _purses;

		public string Wmid { get; set; }

		public Create(QuaritroUserModel user)
		{
			UseCached = true;
			_user = user;
			Title = Resx.SR.WmDebt_CreditLines_Create_Title;

			_correspondent = new HintTextField
			{
				Label = Resx.SR.WmDebt_CreditLine_Borrower,
				Title = Resx.SR.Invoice_Create_To_SelectorTitle,
				KeyboardType = Xamarin.Forms.Keyboard.Numeric,
				ButtonImage = ImageHelper.Buttons.Correspondents,
				Placeholder = Resx.SR.Invoice_Create_To_Placeholder,
				MaxLength = 12,
			};
			_correspondent.SetValidator(new WmidValidator(Resx.SR.Validation_IncorrectValue));
			AddField(_correspondent);

			_purse = new PickerField { Label = Resx.SR.WmDebt_CreditLines_Create_FromPurse, Title = Resx.SR.WmDebt_Tender_Index_Purse_SelectorTitle };
			_purse.SetValidator(new PseudoPurseIdValidator(Resx.SR.Validation_IncorrectValue));
			AddField(_purse);

			_amount = new AmountField { Label = Resx.SR.WmDebt_CreditLines_Create_Amount };
			_amount.SetValidator(new global::App.Core.Validation.DecimalValidator(Resx.SR.Validation_IncorrectValue, 0.01m, decimal.Zero));
			AddField(_amount);

			_duration = new SliderField
			{
				Label = Resx.SR.WmDebt_Tender_Index_Duration,
				Hint = Resx.SR.WmDebt_CreditLines_Create_SelectDuration,
				Value = 30,
				Maximum = 180,
				Minimum = 1,
				PlusMinusVisible = true
			};
			_duration.Changed += (s, e) => UpdateHints();
			AddField(_duration);

			_rate = new AmountField { Label = Resx.SR.WmDebt_CreditLine_ReturnPercent, Hint = Resx.SR.WmDebt_CreditLine_ReturnPercent_Hint, Value = "0.0000" };
			_rateValidator = new global::App.Core.Validation.DecimalValidator(Resx.SR.Validation_IncorrectValue, 0.0001m, decimal.Zero);
			_rateValidator.SetDecimalCount(4);
			_rate.SetValidator(_rateValidator);
			AddField(_rate);

			_periodicity = new PickerField { Label = Resx.SR.WmDebt_Credit_ReturnPeriodicity };
			AddField(_periodicity);

			DisableForm();
		}

		private void UpdateHints()
		{
			_duration.ValueText = ((int)_duration.Value).GetCountText(Resx.SR.WmDebt_Tender_Index_DurationDay, Resx.SR.WmDebt_Tender_Index_Duration2Day, Resx.SR.WmDebt_Tender_Index_DurationManyDay);
		}

		protected override async Task LoadData(Api.Core.ApiRequestMode mode)
		{
			var optsTask = _user.WmDebt.GetOptions();
			await Task.WhenAll(_user.Purses.WmPurses.Load(mode), _user.Purses.PseudoPurses.Load(mode), _user.Correspondents.Load(mode), optsTask).ConfigureAwait(true);
			var opts = optsTask.Result;

			// Only purses of a currency credit lines are offered in, and with money to lend.
			_purses = _user.Purses.WmPurses.Select(x => new PursePickerItem(x))
				.Union(_user.Purses.PseudoPurses.Select(x => new PursePickerItem(x)))
				.Where(x => opts.Currencies.Contains(x.Currency) && x.Amount > 0)
				.OrderBy(x => x.Currency)
				.ToList();
			if (_purses.Count == 0)
				throw new ViewModelInitException(Resx.SR.Transaction_Create_YouHaveNoAppropriatePurses);

			_rateValidator.Min = opts.MinRate;
			_rateValidator.Max = opts.MaxRate;
			if (opts.MinRate > 0 && opts.MaxRate > 0)
				_rate.Hint = Resx.SR.WmDebt_CreditLine_ReturnPercent_Hint + ", " + opts.MinRate.FormatDecimal() + "% - " + opts.MaxRate.FormatDecimal() + "%";

			_correspondent.UpdateValues(_user.Correspondents.ToList().OrderBy(x => x.Nick).Select(x => x.ToPickerItem(v => _correspondent.Value = v)));
			_periodicity.UpdateValues(opts.Periodicities.OrderBy(x => x).Select(x => new PickerItem { Value = x.ToString(), Text = Tender.Create.GetPeriodicity(x.Value) }).ToList());
			_purse.Values = new ObservableCollection<PickerItem>(_purses);

			if (!string.IsNullOrEmpty(Wmid) && !DataInitiated)
				_correspondent.Value = Wmid;
			UpdateHints();
			EnableForm();
		}

		/// <summary>
		/// Kept here for the confirmation screen, which names the repayment the same way.
		/// </summary>
		internal static string GetPeriodicity(int? x) => Tender.Create.GetPeriodicity(x ?? 0);

		protected override async Task SubmitAction()
		{
			var p = _purses.First(x => x.Value == _purse.Value);
			var model = new TalvoTorWebModelsWmDebtCreateCreditLineModel
			{
				Purse = p.PurseName,
				Wmid = _correspondent.Value,
				Amount = StringParser.ParseDecimal(_amount.Value, decimal.Zero),
				DailyPercent = StringParser.ParseDecimal(_rate.Value, decimal.Zero),
				Period = (int)_duration.Value,
				Periodicity = int.Parse(_periodicity.Value),
				SecurityData = GetSecurityData()
			};

			var details = await _user.WmDebt.CreateCreditLineInitiate(model).ConfigureAwait(true);
			await Navigation.PushAsync<Confirm>((v, page) =>
			{
				v.Details = details;
				v.AddSuccessCallback(() => Navigation.RemoveAsync(this));
				v.AddSuccessCallback(SuccessCallbacks);
			}).ConfigureAwait(true);
			EnableForm();
		}
	}
}

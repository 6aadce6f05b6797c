/*
 * Collects the inputs for a new WmDebt tender and submits it: the correspondent WMID, a source
 * purse, an amount, a duration in days, a rate and a return periodicity. The form stays disabled
 * until LoadData fetches purses, pseudo purses, correspondents and options together, keeps only
 * purses in currencies the options allow, and fills the pickers. SubmitAction builds a create
 * model from the field values and shows the server's agreement text for confirmation when there is
 * one. It then initiates the request and opens the Confirm page, which removes this page on
 * success.
 */
using App.Core.Exceptions;
using App.Utils;
using App.Utils.Extensions;
using IO.Swagger.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Model;
using TelleTix.Core.Popup;
using TelleTix.Core.Validation;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.ViewModels.WmToPurse;

namespace TelleTix.ViewModels.WmDebt.Tender
{
	[RegisterViewAttribite(typeof(Pages.FieldListFormPage))]
	public class Create : ConfirmableFormInitViewModelBase
	{
		/// <summary>
		/// Filled by LoadData; SubmitAction finds the chosen purse here, so it has to be loaded
		/// before any submit.
		/// </summary>
		List<PursePickerItem> _allPurses;
		readonly ITelleTixPopupDialogs _pd;
		readonly QuaritroUserModel _user;

		readonly PickerField _purse;
		readonly AmountField _amount;
		readonly HintTextField _correspondent;
		readonly PickerField _returnPeriodicity;
		readonly AmountField _rate;
		readonly SliderField _durationSlider;
		/// <summary>
		/// Kept as a field so LoadData can replace its Min and Max with the limits from the loaded
		/// options.
		/// </summary>
		readonly global::App.Core.Validation.DecimalValidator _rateValidator;

		/// <summary>
		/// When set before loading, LoadData writes it into the correspondent field after the
		/// picker values are filled in.
		/// </summary>
		public string Wmid { get; set; }

		public Create(QuaritroUserModel user, ITelleTixPopupDialogs pd)
		{
			base.UseCached = true;
			_user = user;
			_pd = pd;
			Title = Resx.SR.WmDebt_Tender_Create_Title;

			_correspondent = new HintTextField
			{
				Label = Resx.SR.WmDebt_CreditLine_Lender,
				Title = Resx.SR.Invoice_Create_To_SelectorTitle,
				KeyboardType = Xamarin.Forms.Keyboard.Numeric,
				ButtonImage = ImageHelper.Buttons.Correspondents,
				Placeholder = Resx.SR.Invoice_Create_To_Placeholder,
				MaxLength = 12,
			};
			_correspondent.SetValidator(new WmidValidator(Resx.SR.Validation_IncorrectValue));
			AddField(_correspondent);

			_purse = new PickerField()
			{
				Label = Resx.SR.WmDebt_CreditLines_Create_FromPurse,
				Title = Resx.SR.WmDebt_Tender_Index_Purse_SelectorTitle
			};
			_purse.SetValidator(new PseudoPurseIdValidator(Resx.SR.Validation_IncorrectValue));
			AddField(_purse);

			_amount = new AmountField()
			{
				Label = Resx.SR.WmDebt_Credit_Amount,
			};
			_amount.SetValidator(new global::App.Core.Validation.DecimalValidator(Resx.SR.Validation_IncorrectValue, 0.01m, decimal.Zero));
			_amount.Changed += Amount_Changed;
			AddField(_amount);

			_durationSlider = new SliderField()
			{
				Label = Resx.SR.WmDebt_Tender_Index_Duration,
				Value = 100,
				Maximum = 365,
				Minimum = 1,
				PlusMinusVisible = true
			};
			// The slider shares the amount handler so its day-count text is rebuilt on every
			// slider change.
			_durationSlider.Changed += Amount_Changed;
			AddField(_durationSlider);

			_rate = new AmountField()
			{
				Label = Resx.SR.WmDebt_CreditLine_ReturnPercent,
				Hint = Resx.SR.WmDebt_CreditLine_ReturnPercent_Hint,
				Value = "0.0000"
			};
			_rateValidator = new global::App.Core.Validation.DecimalValidator(Resx.SR.Validation_IncorrectValue, 0.0001m, decimal.Zero);
			// Four decimals, matching the "0.0000" starting value of the rate field.
			_rateValidator.SetDecimalCount(4);
			_rate.SetValidator(_rateValidator);
			AddField(_rate);

			_returnPeriodicity = new PickerField()
			{
				Label = Resx.SR.WmDebt_Credit_ReturnPeriodicity,
			};
			AddField(_returnPeriodicity);

			// Stays disabled until LoadData reaches EnableForm; it never reaches it when no
			// suitable purse exists.
			DisableForm();
		}

		private void Amount_Changed(object sender, EventArgs e)
		{
			UpdateHints();
		}

		private void UpdateHints()
		{
			// The slider value is cast to int, so any fraction is dropped, and GetCountText picks
			// one of three resource forms for the count, for example the form for 100 days at the
			// start.
			var days = ((int)_durationSlider.Value).GetCountText(Resx.SR.WmDebt_Tender_Index_DurationDay, Resx.SR.WmDebt_Tender_Index_Duration2Day, Resx.SR.WmDebt_Tender_Index_DurationManyDay);
			_durationSlider.ValueText = days;
		}

		/// <summary>
		/// Passed to each correspondent picker item, so picking one puts its WMID into the field.
		/// </summary>
		void OnCorrSelect(string wmid)
		{
			_correspondent.Value = wmid;
		}

		protected override async Task LoadData(Api.Core.ApiRequestMode mode)
		{
			var purseTask = _user.Purses.AllPurses.Load(mode);
			var pseudoPursesTask = _user.Purses.PseudoPurses.Load(mode);

			var optsTask = _user.WmDebt.GetOptions();

			var correspondentTask = _user.Correspondents.Load(mode);

			// Context is kept (true) because the fields are updated after this await.
			await Task.WhenAll(purseTask, pseudoPursesTask, correspondentTask, optsTask).ConfigureAwait(true);

			var purses = _user.Purses.WmPurses.ToList();
			var psPurses = _user.Purses.PseudoPurses.ToList();
			var opts = optsTask.Result;
			// Only items whose currency appears in the option currencies stay, sorted by currency.
			_allPurses = purses.Select(x => new PursePickerItem(x))
				.Union(psPurses.Select(x => new PursePickerItem(x))).Where(x => opts.Currencies.Contains(x.Currency)).OrderBy(x => x.Currency).ToList();

			// With no purse left and a non-cache load, the user may open purse creation, and this
			// page is removed whichever answer is given; a cache-only load throws instead.
			if (_allPurses.Count == 0)
			{
				if (mode != Api.Core.ApiRequestMode.CacheOnly)
				{
					if (await Dialogs.Confirm(Resx.SR.Transaction_Create_YouHaveNoAppropriatePursesDoYouWantToCreate).ConfigureAwait(true))
					{
						await Navigation.PushAsync<Purses.Create.Index>().ConfigureAwait(true);
					}
					await Navigation.RemoveAsync(this).ConfigureAwait(false);
				}
				else
				{
					throw new ViewModelInitException(Resx.SR.Transaction_Create_YouHaveNoAppropriatePurses);
				}
				return;
			}

			_rateValidator.Min = opts.MinRate;
			_rateValidator.Max = opts.MaxRate;

			// The range is added to the hint only when both limits are positive, giving the base
			// hint followed by ", min% - max%".
			if (opts.MinRate > 0 && opts.MaxRate > 0)
			{
				_rate.Hint = Resx.SR.WmDebt_CreditLine_ReturnPercent_Hint +
					", " + opts.MinRate.FormatDecimal() + "% - " + opts.MaxRate.FormatDecimal() + "%";
			}

			var correspondents = _user.Correspondents.ToList();
			_correspondent.UpdateValues(correspondents.OrderBy(x => x.Nick).Select(x => x.ToPickerItem(OnCorrSelect)));
			// Each item's Value is the periodicity as a string; SubmitAction turns it back into a
			// number with int.Parse.
			_returnPeriodicity.UpdateValues(opts.Periodicities.OrderBy(x => x).Select(x => new PickerItem { Value = x.ToString(), Text = GetPeriodicity(x.Value) }).ToList());
			_purse.Values = new ObservableCollection<PickerItem>(_allPurses);

			if (!string.IsNullOrEmpty(Wmid))
			{
				this._correspondent.Value = Wmid;
			}
			UpdateHints();
			EnableForm();
		}

		/// <summary>
		/// 0 gives the end-of-period text, 1 gives every day, and any other count, such as 7, gives
		/// the "every" text followed by the count text for 7.
		/// </summary>
		internal static string GetPeriodicity(int x)
		{
			string text;
			if (x == 0)
			{
				text = Resx.SR.WmDebt_Tender_Index_EndOfPeriod;
			}
			else if (x == 1)
			{
				text = Resx.SR.WmDebt_Tender_Index_Everyday;
			}
			else
			{
				var numText = x.GetCountText(Resx.SR.WmDebt_Tender_Index_DurationDay, Resx.SR.WmDebt_Tender_Index_Duration2Day,
					Resx.SR.WmDebt_Tender_Index_DurationManyDay);
				text = Resx.SR.WmDebt_Tender_Index_Every + " " + numText;
			}

			return text;
		}

		protected override async Task SubmitAction()
		{
			// The selected purse is matched by comparing picker values.
			var p = _allPurses.FirstOrDefault(x => x.Value == _purse.Value);
			var duration = (int)_durationSlider.Value;

			// Text that cannot be parsed becomes zero.
			var amount = StringParser.ParseDecimal(_amount.Value, decimal.Zero);
			var rate = StringParser.ParseDecimal(_rate.Value, decimal.Zero);

			var model = new TalvoTorWebModelsWmDebtCreateTenderModel(p.PurseName, _correspondent.Value, amount, rate, duration, int.Parse(_returnPeriodicity.Value), GetSecurityData());

			// The agreement is requested with id 0 and the TenderCreate type for the same model
			// that is later sent.
			var agr = await _user.WmDebt.GetTenderAgreement(0, TalvoTor.Api.Core.WmDebt.CreditOperationTypes.TenderCreate, model).ConfigureAwait(true);
			// An empty agreement skips the confirmation and goes straight to the initiate call.
			if (!string.IsNullOrEmpty(agr.AgreementHtml))
			{
				var res = await _pd.Confirm(new ConfirmConfig { HtmlTitle = agr.AgreementHtml, YesLabel = Resx.SR.Alert_Confirm_Ok, NoLabel = Resx.SR.Alert_Confirm_Cancel }).ConfigureAwait(true);
				if (!res.Confirm)
				{
					// Cancelling re-enables the form and returns before anything is created.
					EnableForm();
					return;
				}
			}

			var requestDetails = await _user.WmDebt.CreateTenderInitiate(model).ConfigureAwait(true);

			var requestDetailsRes = requestDetails;
			await Navigation.PushAsync<Confirm>((v, page) =>
			{
				v.Details = requestDetailsRes;
				// The success callback removes this create page from the navigation stack.
				v.AddSuccessCallback(() => Navigation.RemoveAsync(this));
			}).ConfigureAwait(true);

			// Runs once the Confirm page has been pushed, so the form is usable again when the
			// user comes back.
			EnableForm();
		}
	}
}

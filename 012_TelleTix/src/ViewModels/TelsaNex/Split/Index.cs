/*
 * Drives a form for splitting an existing offer (Item) into a new exchange. The form shows the
 * offer's amounts and rate, the current market rate, pay and receive amounts, and a destination
 * purse picker. LoadData loads purses, tools and the initial tool's best bid in parallel, then
 * builds the picker and adds the remaining fields. Choosing a purse switches to the tool whose
 * output type matches it and refetches the best bid. InitialTool and Item must be set before
 * LoadData runs, because the picker handler relies on the lists it fills.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using App.Core.Exceptions;
using App.Core.Model;
using App.Core.Validation;
using App.Utils;
using App.Utils.Extensions;
using Resx;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Extensions;
using TelleTix.Core.Model;
using TelleTix.Core.Mvvm;
using TelleTix.Core.Validation;
using TelleTix.Pages;
using TelleTix.ViewModels.WmToPurse;
using Xamarin.Forms;

namespace TelleTix.ViewModels.TelsaNex.Split
{
	[RegisterViewAttribite(typeof(FieldListFormPage))]
	public class Index : FormViewModelBase
	{
		/// <summary>
		/// A RateType equal to this means the rate is pay units per receive unit, so receive = pay
		/// / rate; any other value means receive = pay * rate.
		/// </summary>
		private const int DirectRate = 1;

		private IO.Swagger.Model.TalvoTorWebModelsTelsaNexExchangeTypeModel _currentTool;
		private readonly QuaritroUserModel _user;
		private readonly PickerField _toPurse;
		private readonly ButtonAmountField _payAmount;
		private readonly ButtonAmountField _receiveAmount;
		private readonly TwoImageOneRowTextDisplayField _header;
		private readonly OneRowTextDisplayField _currentMarketRate;
		/// <summary>
		/// Its Max is set to Item.AmountIn in LoadData, so the pay amount cannot exceed what the
		/// offer holds.
		/// </summary>
		private readonly MaxValueDecimalValidator _amountValidator;
		private List<PursePickerItem> _toPurses;
		private List<PursePickerItem> _allPurses;
		private List<IO.Swagger.Model.TalvoTorWebModelsTelsaNexExchangeTypeModel> _possibleTools;

		public IO.Swagger.Model.TalvoTorWebModelsTelsaNexExchangeTypeModel InitialTool { get; set; }
		
		public IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyQueryModel Item { get; set; }

		/// <summary>
		/// Only the header is added here; the other fields are added at the end of LoadData, and
		/// the form stays disabled until then.
		/// </summary>
		public Index(QuaritroUserModel user)
		{
			_user = user;		
			Title = SR.TelsaNex_Split_Title;

			_header = new TwoImageOneRowTextDisplayField();
			AddField(_header, 0);
			_currentMarketRate = new OneRowTextDisplayField{ Label = SR.TelsaNex_ChangeRate_CurrentMarketRate, Visible = false };
	
			_toPurse = new PickerField 
			{ 
				Label = SR.Exchange_Index_ToPurse, 
				Title = SR.Exchange_Index_ToPurse_Selector_Title, 
			};
			_toPurse.SetValidator(new PseudoPurseIdValidator(SR.Validation_IncorrectValue));

			_payAmount = new ButtonAmountField
			{
				ButtonVisible = false,
				Label = SR.TelsaNex_Split_PayAmount,
			};
			// The pattern accepts up to 15 integer digits with an optional dot or comma and at
			// most two decimals.
			_amountValidator = new MaxValueDecimalValidator(SR.Validation_Amount_CantBeMoreThanPurseBalance, 0, @"^\d{1,15}$|^\d{1,15}(\.|\,)\d{0,2}$");
			_payAmount.Changed += PayAmount_Changed;
			// Pay must be at least 0.01 and also pass the maximum check set up above.
			_payAmount.SetValidator(new DecimalValidator(SR.Validation_IncorrectValue, 0.01M, 0), _amountValidator);			
			
			_receiveAmount = new ButtonAmountField
			{
				ButtonVisible = false,
				Label = SR.TelsaNex_Create_ReceiveAmount 
			};
			_receiveAmount.Changed += ReceiveAmount_Changed;
			_receiveAmount.SetValidator(new DecimalValidator(SR.Validation_IncorrectValue, 0.01M, 0));

			SubmitButtonText = SR.TelsaNex_Split_Submit;
			DisableForm();
		}

		private void PayAmount_Changed(object sender, EventArgs e)
		{
			ChangeRatesHint();
		}

		private void ReceiveAmount_Changed(object sender, EventArgs e)
		{
			ChangeRatesHint();
		}

		/// <summary>
		/// This handler is attached only at the end of LoadData, after _toPurses, _possibleTools
		/// and _currentTool exist.
		/// </summary>
		private async void ToPurse_Changed(object sender, EventArgs e)
		{
			var currentPurse = _toPurses.FirstOrDefault(x => x.Value == _toPurse.Value);
			if (currentPurse != null)
			{
				var tool = _possibleTools.FirstOrDefault(x => x.OutPurseTypeD == currentPurse.Type);
				// Tools are compared by Id, so picking another purse of the same type does not
				// refetch the bid.
				if (tool?.Id != _currentTool.Id)
				{
					try
					{
						IsBusy = true;
						DisableForm();
						await ChangeTool(tool).ConfigureAwait(true);
						ChangeRatesHint();
					}
					finally
					{
						// Runs even if the bid fetch throws, so the form is not left disabled.
						IsBusy = false; 
						EnableForm();
					}

				}
			}
		}

		private async Task ChangeTool(IO.Swagger.Model.TalvoTorWebModelsTelsaNexExchangeTypeModel tool)
		{
			_currentTool = tool;
			_header.Source = _currentTool.GetFromIcon();
			_header.SecondImagePath = _currentTool.GetToIcon();
			_header.Value = string.Format(SR.TelsaNex_Create_HeaderFormat, _currentTool.GetInName(), _currentTool.GetOutName());

			// The call is wrapped by ApiExceptionIgnoreTaskHelper and a null result is handled, so
			// with no bid the rate falls to 0 and the rate buttons are hidden.
			var bestBid = await ApiExceptionIgnoreTaskHelper.Wrap(_user.TelsaNex.GetBestBid(tool.Id)).ConfigureAwait(true);
			var rate = bestBid?.GetMainRate(tool.RateType) ?? 0;

			if (rate > 0)
			{
				var rateText = rate.FormatDecimal();
				_currentMarketRate.Value = rateText;
				_currentMarketRate.Hint = _currentTool.GetRateHint();
				_currentMarketRate.Visible = true;

				_payAmount.ButtonVisible = true;
				// The lambda captures this call's tool and rate, so the button keeps using them
				// until the next ChangeTool replaces it. Example with rate 2: pay 10 gives receive
				// 5 when direct, 20 otherwise.
				_payAmount.ButtonCommand = new Command(() =>
				{
					var amount = _payAmount.Value.ParseDecimal();
					if (amount > 0)
					{
						var rawResult = tool.RateType == DirectRate ? amount / rate : amount * rate;
						var result = Floor(rawResult);
						_receiveAmount.Value = result.FormatDecimal();
					}
				});
				// The button text shows the operation the button applies to the pay amount, e.g.
				// "/ 2".
				_payAmount.ButtonText = (tool.RateType == DirectRate ? "/" : "*") + " " + rateText;

				_receiveAmount.ButtonVisible = true;
				_receiveAmount.ButtonCommand = new Command(() =>
				{
					var amount = _receiveAmount.Value.ParseDecimal();
					if (amount > 0)
					{
						// This is the inverse of the pay button, so the two buttons convert in
						// opposite directions with the same rate.
						var rawResult = tool.RateType == DirectRate ? amount * rate : amount / rate;
						var result = Floor(rawResult);
						_payAmount.Value = result.FormatDecimal();
					}
				});
				_receiveAmount.ButtonText = (tool.RateType == DirectRate ? "*" : "/") + " " + rateText;
			}
			else
			{
				_currentMarketRate.Visible = false;
				_payAmount.ButtonVisible = false;
				_receiveAmount.ButtonVisible = false;
			}
		}

		protected override async Task LoadData(Api.Core.ApiRequestMode mode)
		{
			// Started before the loads so the best bid is fetched at the same time; it also sets
			// _currentTool, which ChangeRatesHint needs.
			var toolTask = ChangeTool(InitialTool);
			var walletsTask = _user.Purses.WmPurses.Load(mode);
			var pseudoTask = _user.Purses.PseudoPurses.Load(mode);
			var toolsTask = _user.TelsaNex.VisibleTools.Load(mode);
			await Task.WhenAll(walletsTask, toolTask, toolsTask, pseudoTask).ConfigureAwait(true);
			var purses = _user.Purses.WmPurses.ToList();
			var pseudoPurses = _user.Purses.PseudoPurses.ToList();

			// Union drops items that compare equal, so a purse present in both lists appears once.
			_allPurses = purses
			   .Select(x => new PursePickerItem(x))
			   .Union(pseudoPurses.Select(x => new PursePickerItem(x)))
			   .ToList();

			// Keeps only tools that take the same input type as the initial tool.
			_possibleTools = _user.TelsaNex.VisibleTools.ToList(x => x.InPurseTypeD == InitialTool.InPurseTypeD);

			if (_possibleTools.Count == 0)
			{
				throw new ViewModelInitException(SR.Exchange_Index_YouHaveNoAppropriatePurses);
			}

			// A destination must differ from the input type and have a tool that outputs its type.
			_toPurses = _allPurses
				.Where(x => x.Type != InitialTool.InPurseTypeD && _possibleTools.Any(t => t.OutPurseTypeD == x.Type))
				.ToList();

			// Names are ordered with string.CompareTo, which is culture-sensitive.
			_toPurses.Sort((PursePickerItem a, PursePickerItem b) => ToPursesSort(a.PurseName, b.PurseName));

			if (_toPurses.Count == 0) 
			{
				throw new ViewModelInitException(SR.Exchange_Index_YouHaveNoAppropriatePurses);
			}

			_toPurse.UpdateValues(_toPurses.ToList<PickerItem>());
			_amountValidator.Max = Item.AmountIn;
			_payAmount.Value = Item.AmountIn.FormatDecimal();
			_payAmount.Hint = InitialTool.GetInName();
			// Preselects the offer's output purse by name, or null if no candidate has that name.
			// The handler is attached only after this assignment.
			_toPurse.Value = _toPurses.FirstOrDefault(x => x.PurseName == Item.OutPurse)?.Value;
			_toPurse.Changed += ToPurse_Changed;

			AddField(new OneRowTextDisplayField(SR.TelsaNex_MyOffer_AmountIn, Item.AmountIn.Format() + " " + InitialTool.GetInName()));
			AddField(new OneRowTextDisplayField(SR.TelsaNex_MyOffer_AmountOut, Item.AmountOut.Format() + " " + InitialTool.GetOutName()));
			AddField(new OneRowTextDisplayField(SR.TelsaNex_Split_CurrentRate, Item.GetMainRate(InitialTool.RateType).FormatDecimal()));
			AddField(_currentMarketRate);

			AddField(_payAmount);
			AddField(_receiveAmount);
			AddField(_toPurse);

			ChangeRatesHint();
			EnableForm();
		}

		/// <summary>
		/// Truncates down to two decimals, e.g. 3.14159 → 314.159 → 314 → 3.14, and −1.005 → −1.01.
		/// </summary>
		private static decimal Floor(decimal a)
		{
			return Math.Floor(a * 100) / 100;
		}

		/// <summary>
		/// Shows in the receive hint the rate implied by the two typed amounts. Example, direct:
		/// pay 10 and receive 4 give 2.5. If either amount is empty or zero, only the output name
		/// is shown.
		/// </summary>
		private void ChangeRatesHint()
		{
			var payAmount = string.IsNullOrEmpty(_payAmount.Value) ? 0M : _payAmount.Value.ParseDecimal();
			var receiveAmount = string.IsNullOrEmpty(_receiveAmount.Value) ? 0M : _receiveAmount.Value.ParseDecimal();

			if (payAmount == 0 || receiveAmount == 0)
			{
				_receiveAmount.Hint = _currentTool.GetOutName();
				return;
			}

			var rate = _currentTool.RateType == DirectRate
				? payAmount / receiveAmount
				: receiveAmount / payAmount;
			_receiveAmount.Hint = string.Format(SR.TelsaNex_Create_ReceiveAmount_HintFormat, rate, _currentTool.GetRateHint());
		}

		/// <summary>
		/// The picker value is parsed into an id that supplies the purse name and system id passed
		/// to Confirm.
		/// </summary>
		protected override async Task SubmitAction()
		{
			var tppi = new TalvoTor.Api.Core.PseudoPurses.PseudoPurseId(_toPurse.Value);
			
			await Navigation.PushAsync<Confirm>((vm, page) =>
			{
				vm.InitialTool = InitialTool;
				vm.CurrentTool = _currentTool;
				vm.Item = Item;
				vm.PayAmount = _payAmount.Value.ParseDecimal();
				vm.ReceiveAmount = _receiveAmount.Value.ParseDecimal();
				vm.ToPurse = tppi.Name;
				vm.ToPurseSystemId = tppi.SystemId;
				// When the confirmation succeeds, this page is removed from the stack, so going
				// back skips the split form.
				vm.AddSuccessCallback(() => Navigation.RemoveAsync(this));
			}).ConfigureAwait(false);
		
			// This runs after the push returns, so the form is usable again when the user
			// navigates back.
			EnableForm();
		}

		private static int ToPursesSort(string a, string b)
		{
			return a.CompareTo(b);
		}
	}
}

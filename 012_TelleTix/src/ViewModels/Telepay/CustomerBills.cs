/*
 * Drives the telepay screens for unpaid customer bills: a bill list, a form shown one page at a
 * time, and a confirmation screen. CustomerBills turns each bill into a row that carries hide
 * actions, and tapping a row opens Pay for that bill. NextForm builds the fields for the
 * contractor page at Index and submits them under ContextId. It then either pushes another
 * NextForm at Index + 1 or checks agreements, starts the payment and pushes Confirm, and
 * afterwards removes itself from navigation. Confirm loads the operation details by OperationId,
 * fills its display fields and runs the confirmation, and CompleteOperation finishes the payment
 * and opens Payment. State passes between screens only through properties set in the navigation
 * callbacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using App.Core.Model;
using App.Utils;
using IO.Swagger.Model;
using Resx;
using TelleTix.Cells;
using TelleTix.Controls.Models;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Pages;
using TelleTix.ViewModels.WmToPurse;
using TelleTix.Core;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Model;
using TelleTix.Core.Mvvm;
using TelleTix.Core.Settings;
using TelleTix.Core.Validation;
using Xamarin.Forms;
using App.Utils.Extensions;
using TelleTix.Extensions;
using TelleTix.Models;

namespace TelleTix.ViewModels.Telepay
{
	[RegisterViewAttribite(typeof(ListPage<TelleTixAvatarThreeRowTemplateSelector>))]
	public class CustomerBills : ListViewModelBase<CustomerBillsListItem, DependeniesModel>
	{
		/// <summary>
		/// Supplies the bills, the enabled contractors used to resolve each bill, and the user
		/// passed to each row for its hide actions.
		/// </summary>
		readonly QuaritroUserModel _user;

		public CustomerBills(QuaritroUserModel user) : base(true)
		{
			_user = user;
			Title = SR.Telepay_CustomerBills_Title;
			ListEmptyMessage = SR.Telepay_CustomerBills_UnpaidBillsNotFound;
			UpdateType = 400;

			// Both collections are registered because CreateListItem reads from both of them.
			Model.AddDeps(_user.CustomerBills, _user.Telepay.EnabledShortContractors);
		}

		protected override void BindModel()
		{
			SetSourceItems(_user.CustomerBills
				.Connect(this)
				.MyTransform(CreateListItem));

			base.BindModel();
		}

		private CustomerBillsListItem CreateListItem(TalvoTorWebModelsTelepayCustomerBill p)
		{
			// Returns null for a bill whose contractor is not enabled, for example ContractorId 7
			// when only contractors 3 and 5 are enabled.
			var contractor = _user.Telepay.EnabledShortContractors.Items
				.FirstOrDefault(x => x.Id == p.ContractorId);

			if (null == contractor)
			{
				return null;
			}

			return new CustomerBillsListItem(p, contractor, RefreshCommand, _user);
		}
	}

	public class CustomerBillsListItem : DetailsListItemBase
	{
		/// <summary>
		/// The bill that Navigate hands to PayDataSource.
		/// </summary>
		public TalvoTorWebModelsTelepayCustomerBill Item { get; set; }

		protected override Task Navigate() => Navigation.PushAsync<Pay>((v, page) => v.PayDataSource = new PayDataSource(Item));

		/// <summary>
		/// The bill's sum as its row's second line, e.g. "120.50 RUB".
		/// </summary>
		private static FormattedString FormatDetails(decimal amount, string currency)
		{
			return new FormattedString { Spans = { new Span { Text = $"{amount.Format()} {currency}" } } };
		}

		public CustomerBillsListItem(TalvoTorWebModelsTelepayCustomerBill p, TalvoTor.Api.Core.Telepay.ShortContractor contractor, 
			ICommand refreshCommand, QuaritroUserModel user)
		{
			DateText = p.Description;
			Text = contractor.Name;
			// The details are built from a function, so the span is created only when
			// FormattedDetailsFunc is invoked.
			FormattedDetailsFunc = () => FormatDetails(p.Amount, p.Currency);
			ImagePath = contractor.GetIcon();
			ImageCacheDuration = ForeverImageCacheDuration;

			Item = p;

			// The two actions differ only in Hide's second argument (false, then true) and the
			// destructive flag. Each one confirms first, then hides the bill, resets notifications
			// and runs the list's refresh command.
			List<MenuItem> contextActions = new List<MenuItem>()
			{
				new MenuItem()
				{
					Text = SR.Telepay_CustomerBills_Hide,
					Command = new ApiCallCommand(async () =>
					{
						// ConfigureAwait(true) resumes on the captured context, so the refresh
						// command runs there.
						if (await UserDialogsHelper.Confirm(SR.Telepay_CustomerBills_HideConfirmation).ConfigureAwait(true))
						{
							await user.CustomerBills.Hide(p.Id, false).ConfigureAwait(true);
							user.Notifications.Reset(120, 1);
							refreshCommand.Execute(null);
						}

					})
				},
				new MenuItem()
				{
					Text = SR.Telepay_CustomerBills_HideAndUnsubscribe,
					IsDestructive = true,
					Command = new ApiCallCommand(async () =>
					{
						if (await UserDialogsHelper.Confirm(SR.Telepay_CustomerBills_HideAndUnsubscribeConfirmation).ConfigureAwait(true))
						{
							await user.CustomerBills.Hide(p.Id, true).ConfigureAwait(true);
							user.Notifications.Reset(120, 1);
							refreshCommand.Execute(null);
						}
					})
				}
			};

			AddContextAction(contextActions);
		}
	}

	[RegisterViewAttribite(typeof(FieldListFormPage))]
	public class NextForm : ConfirmableFormInitViewModelBase
	{
		/// <summary>
		/// The previous step's result; its NextForm entries are matched to this page's controls by
		/// Name.
		/// </summary>
		public TalvoTorWebModelsTelepayPaymentStatusResult Payment { get; set; }

		public TalvoTor.Api.Core.Telepay.Contractor Contractor { get; set; }

		/// <summary>
		/// The contractor page shown here; the follow-up form gets Index + 1, and earlier pages are
		/// shown read-only.
		/// </summary>
		public int Index { get; set; }

		/// <summary>
		/// Decides whether the purse picker appears, but only when Contractor has no page at Index.
		/// </summary>
		public bool SelectCurrencyRequired { get; set; }

		public bool IsCustomerBill { get; set; }

		public Guid ContextId { get; set; }

		public List<PursePickerItem> Purses { get; set; }

		readonly QuaritroUserModel _user;
		readonly ImageOneRowTextDisplayField _contractor;
		/// <summary>
		/// Stays null when no picker is shown; SubmitAction then sends a null purse and SystemId 0.
		/// </summary>
		PickerField _purse;

		/// <summary>
		/// Maps control name to its input field; read-only controls are left out, so only entries
		/// here are submitted.
		/// </summary>
		Dictionary<string, FormInputField<string>> _parameters;

		public NextForm(QuaritroUserModel user)
		{
			_contractor = new ImageOneRowTextDisplayField
			{
				Label = SR.Telepay_Confirm_Contractor
			};
			AddField(_contractor);

			_user = user;
			Title = SR.Telepay_Pay_Title;
			SubmitButtonText = SR.Telepay_Pay_Send;

			// The form stays disabled until LoadData has added every field.
			DisableForm();
		}

		protected override Task LoadData(Api.Core.ApiRequestMode mode)
		{
			_contractor.Value = Contractor.Name;
			_contractor.Details = Contractor.ServiceName;
			_contractor.Source = Contractor.GetIcon();

			var currentPage = Contractor.GetPage(this.Index);
			// When no page exists at Index, the control list is empty, so no input fields are
			// added.
			var currentPageControls = currentPage?.GetControls() ?? new List<TalvoTor.Api.Core.Telepay.PaymentControl>();

			// Example: currentPage is null and SelectCurrencyRequired is true, so the picker is
			// shown. With a page present, only HasAmountField decides.
			if (currentPage?.HasAmountField() ?? this.SelectCurrencyRequired)
			{
				_purse = new PickerField
				{
					Label = SR.Telepay_Pay_FromPurse,
					Title = SR.Telepay_Pay_FromPurse_SelectorTitle,
				};
				_purse.SetValidator(new PseudoPurseIdValidator(SR.Validation_IncorrectValue));
				// Purses must be set before this runs, because Cast on a null sequence throws.
				_purse.UpdateValues(Purses.Cast<PickerItem>().ToList());
				AddField(_purse);
			}

			_parameters = new Dictionary<string, FormInputField<string>>();

			var hasAmountCheckboxGroup = false;

			// A page with a single "amount" control whose data has 2 to 5 options gets a checkbox
			// group instead. With 3 options the group is used; with 1 or 6 options the general
			// loop below handles it. A null ctlData or null Options makes the lifted comparison
			// false.
			if (currentPageControls.Count == 1)
			{
				var parameter = currentPageControls[0];

				var ctlData = this.Payment.NextForm?.FirstOrDefault(x => x.Name == parameter.Name);

				if (parameter.Name == "amount" && ctlData?.Options?.Count > 1 && ctlData?.Options?.Count <= 5)
				{
					var amountCheckboxGroup = Contractor.GetAmountCheckboxGroupField(parameter, ctlData);
					AddField(amountCheckboxGroup);
					// The group is always submitted; unlike the general loop, it has no read-only
					// check.
					_parameters.Add(parameter.Name, amountCheckboxGroup);
					hasAmountCheckboxGroup = true;
				}
			}

			if (!hasAmountCheckboxGroup)
			{
				foreach (var parameter in currentPageControls)
				{
					var ctlData = this.Payment.NextForm?.FirstOrDefault(x => x.Name == parameter.Name);

					FormInputField<string> parameterField =
						Contractor.GetParameterField(parameter, false, null, ctlData);

					AddField(parameterField);
					// Read-only controls are displayed but never sent back.
					if (!parameter.IsReadonly())
					{
						_parameters.Add(parameter.Name, parameterField);
					}
				}
			}

			// Controls from earlier pages are shown as display fields, filled from Payment.
			var pagesBefore = Contractor.GetControlsBeforePage(this.Index);

			foreach (var controlBefore in pagesBefore)
			{
				var parameterDisplay = Contractor.GetParameterDisplayField(controlBefore, this.Payment);
				AddField(parameterDisplay);
			}

			EnableForm();
			return Task.CompletedTask;
		}

		protected override async Task SubmitAction()
		{
			// The picker value is parsed into a PseudoPurseId, whose Name and SystemId go into the
			// payment model.
			var pseudoPurseId = _purse == null ? null : new TalvoTor.Api.Core.PseudoPurses.PseudoPurseId(_purse?.Value);

			var paymentModel = new TalvoTorWebModelsTelepayPaymentModel
			{
				Parameters = new List<TalvoTorWebModelsTelepayPaymentParameterModel>(),
				Purse = pseudoPurseId?.Name,
				SystemId = pseudoPurseId?.SystemId ?? 0
			};

			// The "amount" value is parsed as a decimal with 0m as the default and written in
			// invariant culture. For example, 1500.5 is always sent as "1500.5", whatever the
			// device culture.
			foreach (var parameter in _parameters.Select(parameter => new TalvoTorWebModelsTelepayPaymentParameterModel
			{
				Name = parameter.Key,
				Value = parameter.Key == "amount" ? StringParser.ParseDecimal(parameter.Value.Value, 0m).ToString(System.Globalization.CultureInfo.InvariantCulture) : parameter.Value.Value
			}))
			{
				paymentModel.Parameters.Add(parameter);
			}

			// Sends this page's values; CheckIfNeeded then produces the payment status used below.
			var res = await _user.Telepay
				.NextForm(ContextId, paymentModel)
				.ConfigureAwait(true);

			var payment = await _user.Telepay.CheckIfNeeded(ContextId, res).ConfigureAwait(true);

			// A null status re-enables the form so the user can submit again; this form is not
			// removed.
			if (payment == null)
			{
				EnableForm();
				return;
			}

			if (payment.NextFormRequired || payment.SelectCurrencyRequired)
			{
				// The next form inherits the context, purses, contractor and bill flag, and is
				// given the success callback.
				await Navigation.PushAsync<NextForm>(vm =>
				{
					vm.SelectCurrencyRequired = payment.SelectCurrencyRequired;
					vm.Payment = res;
					vm.ContextId = ContextId;
					vm.Index = Index + 1;
					vm.Purses = Purses;
					vm.IsCustomerBill = IsCustomerBill;
					vm.Contractor = this.Contractor;

					vm.AddSuccessCallback(GetSuccessCallback);

				}).ConfigureAwait(true);
			}
			else
			{
				// confirmation
				if (!await _user.ConfirmTelepayAgreements(payment.Agreements).ConfigureAwait(true))
				{
					// Declining the agreements removes this form without starting a payment.
					await Navigation.RemoveAsync(this).ConfigureAwait(false);
					return;
				}

				var m = new TalvoTorWebModelsTelepayInitiateFrontendPaymentModel(ContextId);
				// Security data is attached before initiating, and Confirm is told whether it
				// contained a push registration id.
				m.SecurityData = GetSecurityData();

				var initRes = await _user.Telepay
					.PaymentInitiate(m)
					.ConfigureAwait(true);

				await Navigation.PushAsync<Confirm>(vm =>
				{
					vm.Contractor = this.Contractor;
					vm.IsCustomerBill = this.IsCustomerBill;
					vm.Payment = res;
					// The confirmation methods and OperationId come from the initiate result, and
					// Confirm needs both.
					vm.ConfirmationMethods = initRes.ConfirmationMethods.ToConfirmationMethods();
					vm.OperationId = initRes.OperationId;
					vm.PushRegIdSent = !string.IsNullOrEmpty(m.SecurityData?.PushRegId);
					vm.AddSuccessCallback(GetSuccessCallback);

				}).ConfigureAwait(true);

			}

			// Cleanup
			await Navigation.RemoveAsync(this).ConfigureAwait(true);
			// Runs after the next screen has been pushed and this form removed from navigation.
			EnableForm();
		}
	}

	[RegisterViewAttribite(typeof(FieldListFormPage))]
	public class Confirm : ConfirmableFormViewModel
	{
		public bool IsCustomerBill { get; set; }

		public TalvoTorWebModelsTelepayPaymentStatusResult Payment { get; set; }

		public TalvoTor.Api.Core.Telepay.Contractor Contractor { get; set; }

		readonly global::App.Core.DevicePlatform.IAppInfo _app;
		readonly QuaritroUserModel _user;
		readonly AppModel _model;
		readonly QuaritroClientSettings _sett;
		readonly OneRowTextDisplayField _fromPurse;
		readonly ImageOneRowTextDisplayField _contractor;
		readonly OneRowTextDisplayField _payAmount;
		readonly OneRowTextDisplayField _topupAmount;
		readonly OneRowTextDisplayField _account;
		/// <summary>
		/// Starts hidden and becomes visible only when the contractor has parameter controls to
		/// list.
		/// </summary>
		readonly CompositeFormPart _params;

		public Confirm(QuaritroUserModel user, AppModel model, QuaritroClientSettings sett, global::App.Core.DevicePlatform.IAppInfo app) : base(user.Confirmation, model)
		{
			_user = user;
			_model = model;
			_sett = sett;
			_app = app;

			Title = SR.Telepay_Confirm_Title;

			AddField(new SectionHeaderField
			{
				Label = SR.Transaction_Confirm_Details,
			});

			_contractor = new ImageOneRowTextDisplayField
			{
				Label = SR.Telepay_Confirm_Contractor,
			};
			AddField(_contractor);

			_account = new OneRowTextDisplayField
			{
				Label = SR.Telepay_Confirm_Account,
			};
			AddField(_account);

			_params = new CompositeFormPart
			{
				Visible = false,
			};
			AddField(_params);

			_topupAmount = new OneRowTextDisplayField
			{
				Label = SR.Telepay_Confirm_TopupAmount,
				TextColor = GuiHelper.Colors.PositiveAmountColor
			};
			AddField(_topupAmount);

			_payAmount = new OneRowTextDisplayField
			{
				Label = SR.Telepay_Confirm_PayAmount,
				TextColor = GuiHelper.Colors.NegativeAmountColor
			};
			AddField(_payAmount);

			_fromPurse = new OneRowTextDisplayField
			{
				Label = SR.Telepay_Confirm_FromPurse
			};
			AddField(_fromPurse);

			// The confirmation part is added last, so it sits below all the details.
			AddField(Confirmation);

			DisableForm();
		}

		protected override async Task LoadData(Api.Core.ApiRequestMode mode)
		{
			Vc.StartVendorCheck(OperationId);
			var detailsTask = _user.Telepay.GetDetails(OperationId);
			// Awaiting the task first means reading Result on the next line does not block.
			await Task.WhenAll(detailsTask).ConfigureAwait(true);

			var details = detailsTask.Result;

			// Checked after details are fetched; a missing contractor aborts initialisation with a
			// ViewModelInitException.
			if (Contractor == null)
			{
				throw new global::App.Core.Exceptions.ViewModelInitException(SR.Telepay_Confirm_ContractorNotFound);
			}

			_fromPurse.Value = details.FromPurse;
			_contractor.Value = Contractor.Name;
			_contractor.Source = Contractor.GetIcon();

			var accountParameter = Contractor.GetAccountControl();

			// With an account control, the row takes that control's header as its label; without
			// one, the row is hidden.
			if (accountParameter != null)
			{
				_account.Label = accountParameter.Lingvo.Header;
				_account.Value = details.Account;
			}
			else
			{
				_account.Visible = false;
			}

			// The top-up is shown in the contractor's currency, while the pay amount uses the
			// currency taken from FromPurse.
			_topupAmount.Value = string.Format("{0:F2} {1}", Payment.TopupAmount, Contractor.Currency);

			var comission = details.Comission;

			var fromCurrency = details.FromPurse.GetCurrency();

			_payAmount.Value = string.Format("{0:F2} {1}", details.PayAmount, fromCurrency);
			// Example: comission 2.5 gives "+<label> 2.50 <currency>"; zero or negative gives
			// "<label> 0".
			_payAmount.Hint = string.Format(comission > 0m ? "+{0} {1:F2} {2}" : "{0} 0", SR.Transaction_Create_Comission, comission, fromCurrency);

			// Only the extra SMS cost is shown. For example, SmsComission 3.00 with Comission 2.50
			// shows 0.50, and any result of zero or less is not set.
			var smsComission = details.SmsComission - details.Comission;

			if (smsComission > 0)
			{
				Confirmation.SmsComission = string.Format("{0:F2} {1}", smsComission, fromCurrency);
			}

			// Params
			var parameters = Contractor.GetParametersControls();

			if (parameters.Any())
			{
				_params.Visible = true;

				foreach (var p in parameters)
				{
					_params.AddField(Contractor.GetParameterDisplayField(p, this.Payment));
				}
			}

			// Confirmation starts only after every display field has been filled.
			await StartConfirmation().ConfigureAwait(false);
		}

		public override async Task CompleteOperation()
		{
			var result = await _user.Telepay
				.PaymentComplete(OperationId)
				.ConfigureAwait(true);

			// The purse used is saved under the user name once the completion call has returned.
			_sett.AddTelepayPurse(_user.UserName, _fromPurse.Value);

			TelleTix.Core.Location.CheckInUtil.QueueEventAndStartUpload(TelleTix.Core.Location.CheckInEventType.TelepayPayment, this.Payment.ContractorId);

			// Notifications are reset only for bill payments, in the same way the hide actions
			// reset them.
			if (IsCustomerBill)
			{
				_user.Notifications.Reset(120, 1);
			}

			// Opens the resulting order with AutoRefresh on; a review is requested after this
			// push.
			await Navigation.PushAsync<Payment>((vm, p) =>
			{
				vm.Id = result.OrderId;
				vm.ContractorId = Contractor.Id;
				vm.AutoRefresh = true;
			});

			await _app.RequestReview().ConfigureAwait(true);
		}
	}
}

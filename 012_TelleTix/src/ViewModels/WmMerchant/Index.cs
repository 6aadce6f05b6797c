/*
 * Payment form for a merchant payment opened from Sid, Gid and ScannedUrl. LoadData fetches the
 * payment details, the wallet purses, the pseudo-purses and the pseudo-purse systems together. It
 * then builds a field for each invoice item and fills the purse picker with purses that hold a
 * listed price currency and enough balance. Changing the purse rewrites the amount and fee fields
 * from the price in that purse's currency. Submitting initiates the payment and pushes Confirm,
 * while Reject cancels the session after the user confirms. The form stays disabled from
 * construction until loading finishes.
 */
namespace TelleTix.ViewModels.WmMerchant
{
	using System;
	using TelleTix.Pages;
	using System.Linq;
	using global::App.Core.Exceptions;
	using System.Threading.Tasks;
	using System.Collections.Generic;
	using IO.Swagger.Model;
	using TelleTix.Core.Model;
	using global::App.Core.Validation;
	using TelleTix.Core.Validation;
	using Core;
	using Api.Core;
	using Controls.Models;
	using TelleTix.Models;
	using TelleTix.Controls.Models.FormFields;
	using TelleTix.ViewModels.WmToPurse;
	using Xamarin.Forms;
	using TelleTix.Extensions;

	[RegisterViewAttribite(typeof(FieldListFormPage))]
	public class Index : ConfirmableFormInitViewModelBase
	{
		readonly global::App.Core.DevicePlatform.IDevicePlatform _device;
		readonly QuaritroUserModel _user;
		TalvoTorWebModelsWmMerchantPaymentDetailsModel _details;
		
		readonly Command _rejectCommand;
		/// <summary>
		/// While true, the reject command cannot execute, so a second cancel cannot start during
		/// the first.
		/// </summary>
		bool _isRejecting;

		List<PursePickerItem> _allFromPurses;

		List<TalvoTorWebModelsPursesPurse> _purses;
        List<TalvoTorWebModelsPursesPseudoPurse> _pPurses;

		readonly PickerField _purse;
		TextDisplayField _amount;
		TextDisplayField _fee;

		public string ReturnUrl { get; set; }
		public string Sid { get; set; }
		public string Gid { get; set; }

		public string ScannedUrl { get; set; }
		public bool IsQrScan { get; set; }

		public Index(global::App.Core.DevicePlatform.IDevicePlatform device, QuaritroUserModel user)
		{
			_device = device;
			_user = user;
			Title = Resx.SR.Pos_Index_Title;

			_rejectCommand = new ApiCallCommand(this, async () =>
			{
				try
				{
					var result = await Dialogs.Confirm(Resx.SR.Pos_Index_DoYouReallyWantToReject).ConfigureAwait(true);
					if (result)
					{
						_isRejecting = true;
						DisableForm();
						// Re-evaluates CanExecute now that _isRejecting is set, which disables the
						// toolbar button.
						_rejectCommand.ChangeCanExecute();

						await global::App.Core.Exceptions.ApiExceptionIgnoreTaskHelper.Wrap(_user.WmMerchant.CancelPayment(_details.Payment.SessionId, ScannedUrl)).ConfigureAwait(true);
						await Navigation.RemoveAsync(this, false).ConfigureAwait(true);
					}
				}
				finally
				{
					// Runs whether the user declined, the cancel finished or an exception was
					// thrown, so the form is re-enabled in every case.
					_isRejecting = false;
					EnableForm();
				}
			}, s => !_isRejecting);

			_purse = new PickerField()
			{
				Label = Resx.SR.Invoice_Pay_FromPurse,
				Title = Resx.SR.Invoice_Pay_FromPurse_SelectorTitle,
			};
			_purse.SetValidator(
				new PseudoPurseIdValidator(Resx.SR.Validation_IncorrectValue)
			);

			DisableForm();
		}

		protected override async Task LoadData(ApiRequestMode mode)
		{
			// All four requests start before the await, so they run concurrently.
			var invoiceTask = _user.WmMerchant.GetMerchantPaymentDetails(Sid, Gid, ScannedUrl);
            var purseTask = _user.Purses.WmPurses.Load(mode);
            var pPursesTask = _user.Purses.PseudoPurses.Load(mode);
            var systemsTask = _user.Purses.PseudoPurseSystems.Load(mode);

			await Task.WhenAll(purseTask, pPursesTask, invoiceTask, systemsTask).ConfigureAwait(true);

			_purses = _user.Purses.WmPurses.ToList();
            _pPurses = _user.Purses.PseudoPurses.ToList();

            var invoice = invoiceTask.Result;
            _details = invoice;

            // Clearing first makes a reload rebuild the form rather than append duplicate fields.
            ClearFields();

            Title = invoice.Ui.Title ?? Resx.SR.WmMerchant_Index_Title;

            foreach (var item in invoice.Items)
            {
                var itemField = item.GetField();
                // The amount and fee fields are remembered so that UpdateAmounts can rewrite them;
                // items of other types are added unchanged.
                switch (item.Type)
                {
                    case "amount": _amount = itemField; break;
                    case "fee": _fee = itemField; break;
                    default: break;
                }
                this.AddField(itemField);
            }

            try
            {
				_allFromPurses = GetPurseItems(invoice);
			}
			catch (ViewModelInitException exception)
			{
				// A QR scan or a cache-only load passes the error on; otherwise the user may open
				// the scanned URL outside the app and this page is removed.
				if (IsQrScan || mode == ApiRequestMode.CacheOnly)
				{
					throw;
				}
				else
				{
					var openBrowser = await Dialogs.Confirm(exception.Message + "\n\n" + Resx.SR.WmMerchant_Index_OpenInOtherApp).ConfigureAwait(true);
					// The page is removed whatever the answer, and the scanned URL opens only if
					// the user agreed.
					await Navigation.RemoveAsync(this, true).ConfigureAwait(false);

					if (openBrowser)
					{
						_device.OpenUri(ScannedUrl);
					}

					return;
				}
			}

			// The picker gets its items and the amounts are filled before the Changed handler is
			// attached.
			_purse.Values = new System.Collections.ObjectModel.ObservableCollection<PickerItem>(_allFromPurses);
			UpdateAmounts();
			_purse.Changed += _purse_Changed;
			this.AddField(_purse);

			// The warning appears only when it has text, and its header only when it also has a
			// title.
			if (!string.IsNullOrEmpty(invoice.Ui.Warning?.Text))
			{
				if (!string.IsNullOrEmpty(invoice.Ui.Warning?.Title))
				{
					this.AddField(new SectionHeaderField() { Label = invoice.Ui.Warning?.Title });
				}

				this.AddField(new LabelField() { Label = invoice.Ui.Warning?.Text });
			}

            ToolbarItems.Add(new ToolbarItem()
            {
                Text = Resx.SR.Pos_Index_Reject,
                IconImageSource = "assets/all/toolbar/toolbar_cancel.png",
                Command = _rejectCommand
            });

            EnableForm();
        }

        void _purse_Changed(object sender, EventArgs e)
        {
			UpdateAmounts();
		}

		void UpdateAmounts()
        {
            // The picked value is read as a pseudo-purse id, and its Name's currency selects the
            // matching price; First throws if no price has that currency.
            var from = new TalvoTor.Api.Core.PseudoPurses.PseudoPurseId(_purse.Value);

			var priceModel = _details.Payment.Prices.First(x => x.Currency == from.Name.GetCurrency());

			if (_fee != null)
			{
				// Trim removes the trailing space when Currency is null or empty.
				_fee.Value = $"{priceModel.Comiss} {priceModel.Currency}".Trim();
			}
			if (_amount != null)
			{
				_amount.Value = $"{priceModel.Amount} {priceModel.Currency}".Trim();
			}
		}

		List<PursePickerItem> GetPurseItems(TalvoTorWebModelsWmMerchantPaymentDetailsModel invoice)
		{
			var mainType = invoice.Payment.Purse.GetCurrency();
			var currencies = invoice.Payment.Prices.Select(x => x.Currency).ToList();

			var myPurses = _purses.Where(x => currencies.Contains(x.Currency)).ToList();
            var pPurses = _pPurses.Where(x => currencies.Contains(x.Currency)).ToList();

			// A purse qualifies only if its currency is in the price list; when no purse of either
			// kind does, loading fails.
			if (myPurses.Count == 0 && pPurses.Count == 0)
			{
				throw new ViewModelInitException(Resx.SR.Transaction_Create_YouHaveNoAppropriatePurses);
			}

			var enoughPurses = myPurses.Where(x =>
			{
				// When the payment purse's currency is WMD, a wallet purse is offered whatever its
				// balance. Otherwise, for a price Amount of 100 and Comiss of 0.8, the purse needs
				// at least 100.8.
				if (mainType == "WMD") return true;
				var price = invoice.Payment.Prices.First(p => p.Currency == x.Currency);
				return x.Amount >= price.Amount + price.Comiss;
			}).ToList();

            pPurses = pPurses.Where(x =>
            {
                var price = invoice.Payment.Prices.First(p => p.Currency == x.Currency);
                return x.Amount >= price.Amount + price.Comiss;
            }).ToList();

			if (enoughPurses.Count == 0 && pPurses.Count == 0)
			{
				throw new ViewModelInitException(Resx.SR.Invoice_Pay_NotEnoughBalanceToPay);
			}

			// Union drops duplicates by PursePickerItem equality. The list is ordered by the
			// currency's position in the price list, with unlisted currencies last, then by
			// balance, largest first. For prices in WMZ then WME, every WMZ purse comes before the
			// WME ones.
			var fromCurrencies = enoughPurses.Select(x => new PursePickerItem(x)).Union(
                    pPurses.Select(x => new PursePickerItem(x)))
				.OrderBy(x =>
                {
                    var i = currencies.IndexOf(x.Currency);

                    if (i < 0) i = int.MaxValue;

                    return i; }).ThenByDescending(x => x.Amount)
                .ToList();

			return (fromCurrencies);
		}

        public override bool OnBackButtonPressed()
        {
            return base.OnBackButtonPressed();
        }

		protected override async Task SubmitAction()
		{
			// The name from the picked id is sent as FromPurse together with the security data.
			var from = new TalvoTor.Api.Core.PseudoPurses.PseudoPurseId(_purse.Value);

            var model = new TalvoTorWebModelsWmMerchantInitiateModel()
            {
                SessionId = _details.Payment.SessionId,
                FromPurse = from.Name,
                SecurityData = GetSecurityData()
            };

			var res = await _user.WmMerchant.Initiate(model, ScannedUrl).ConfigureAwait(true);
            await Navigation.PushAsync<TelleTix.ViewModels.WmMerchant.Confirm>((vm, page) =>
            {
                vm.PaymentDetails = _details;
                vm.ConfirmationMethods = res.ConfirmationMethods.ToConfirmationMethods();
                vm.OperationId = res.OperationId;
                // Tells Confirm whether a push registration id was sent with the request.
                vm.PushRegIdSent = !string.IsNullOrEmpty(model.SecurityData?.PushRegId);
                // When Confirm succeeds, it removes this form from the navigation stack.
                vm.AddSuccessCallback(() => Navigation.RemoveAsync(this, false));
            }, false).ConfigureAwait(true);

            EnableForm();
		}

		async Task DoReturnToLauncher()
		{
			if (!string.IsNullOrEmpty(ReturnUrl))
			{
				_device.OpenUri(ReturnUrl);
			}
			else
            {
                await _device.TryReturnToLauncher().ConfigureAwait(false);
            }
		}
	}
}

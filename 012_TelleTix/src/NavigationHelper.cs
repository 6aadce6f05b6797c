/*
 * Builds navigation and action commands for the app's view models. Most members resolve
 * ViewModelNavigation from the Resolver container and push a view model, setting its properties in
 * the initializer callback from the command parameter. Every ICommand property builds a new
 * Command each time it is read. Commands cast their untyped parameter to the type they expect, so
 * a binding must pass that type. WrapWithAuth and WrapWithIndxRegister wrap other work: the first
 * offers an auth request when an API call fails with status 300, and the second routes to Indx
 * registration before running the given command.
 */
using System;
using System.Threading.Tasks;
using TalvoTor.Api.Core.Telepay;
using System.Windows.Input;
using Api.Core.Exceptions;
using Resx;
using App.Core.Model;
using App.Core.DevicePlatform;
using TelleTix.ViewModels.Telepay.Templates;
using TelleTix.Core;
using TelleTix.Core.Mvvm;
using TelleTix.Core.Ioc;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Model;
using TelleTix.ViewModels.SelfInfo;
using TelleTix.ViewModels.Telepay;
using IO.Swagger.Model;
using TelleTix.ViewModels.Purses.Details;
using TelleTix.ViewModels.QrCode;
using TelleTix.ViewModels.WmToPurse;
using Xamarin.Forms;
using TelleTix.ViewModels.AuthRequest;
using TelleTix.ViewModels.CardDebit;
using TelleTix.ViewModels.CardCredit;
using App.Core.Extensions;
using TelleTix.ViewModels.OutgoingInvoices;
using TelleTix.Models.WmFiles;
using App.Core.Share;
using TelleTix.ViewModels.Messages;
using Xamarin.Essentials;
using TelleTix.ViewModels.WmFiles;
using TalvoTor.Api.Core.Indx;
using TelleTix.ViewModels.Indx;
using TelleTix.Models.Purses.Details;
using TelleTix.ViewModels.Exchange;

namespace TelleTix
{
	public static class NavigationHelper {
		/// <summary>
		/// Runs the call and returns its result. On an ApiCallException with WmStatusCode 300, it
		/// marks the exception Handled, asks the user to confirm, and on confirmation pushes the
		/// AuthRequest page with wmid set. The exception is rethrown in every failing case, even
		/// after navigating, so callers still see the failure with Handled set.
		/// </summary>
		public static async Task<T> WrapWithAuth<T>(Func<Task<T>> t, string wmid) {
			try {
				// ConfigureAwait(true) keeps the catch block on the captured context, where the
				// confirmation dialog and the page push then run.
				return await t().ConfigureAwait(true);
			} catch(ApiCallException e) {
				if (e.WmStatusCode == 300) {
					e.Handled = true;
					if (await UserDialogsHelper.Confirm(SR.Chat_YouAreNotAuthorizedDoYouWantToSendAuthRequest).ConfigureAwait(true)) {
						await Navigation.PushAsync<TelleTix.ViewModels.AuthRequest.Index>((vm, p) => vm.Wmid = wmid).ConfigureAwait(false);
					}
				}
				// A bare throw keeps the original stack trace. Exceptions of any other type never
				// enter the catch and pass through unchanged.
				throw;
			}
		}

		/// <summary>
		/// Same flow as the generic overload, for calls that return no result.
		/// </summary>
		public static async Task WrapWithAuth(Func<Task> t, string wmid) {
			try {
				await t().ConfigureAwait(true);
			} catch(ApiCallException e) {
				if (e.WmStatusCode == 300) {
					e.Handled = true;
					if (await UserDialogsHelper.Confirm(SR.Chat_YouAreNotAuthorizedDoYouWantToSendAuthRequest).ConfigureAwait(true)) {
						await Navigation.PushAsync<TelleTix.ViewModels.AuthRequest.Index>((vm, p) => vm.Wmid = wmid).ConfigureAwait(false);
					}
				}

				throw;
			}
		}

		/// <summary>
		/// The registration flag is read each time the command executes, not when it is built. If
		/// the user is registered, c runs directly with the parameter. Otherwise the Indx Register
		/// page receives c and the parameter as Callback and CallbackParameter.
		/// </summary>
		public static Command WrapWithIndxRegister(QuaritroUserModel model, ICommand c) {
            return new Command(x=> {
                if (model.Indx.Balance.Data.IsRegistered)
				{
					c.Execute(x);
				}else{
                    // The push is wrapped in a one-off async Command so the synchronous outer
                    // handler can start it without awaiting.
                    new Command(async () => await Navigation.PushAsync<TelleTix.ViewModels.Indx.Register>((vm, page) => {
						vm.Callback = c;
						vm.CallbackParameter = x;
                    }).ConfigureAwait(false)).Execute(x);
				}
			});
		}

		public static async Task PushScanPageWithPermissionsCheck() {
			// Continues only when the camera permission check returns true. The two strings are
			// the reason text and the denied text handed to IPermissions.
			if (await Resolver.Resolve<IPermissions>().CheckPermissions(new Xamarin.Essentials.Permissions.Camera(), SR.QrCode_PermissionReason, SR.FilePicker_CameraPermissonDenied).ConfigureAwait(true)) {
				// Waits 100 ms between the permission flow and the push.
				await Task.Delay(100).ConfigureAwait(true);
				await Navigation.PushAsync<ScanViewModel>().ConfigureAwait(false);
			}
		}
		/// <summary>
		/// Each read returns a new Command that ignores its parameter and runs
		/// PushScanPageWithPermissionsCheck.
		/// </summary>
		public static Command ScanPageWithPermissionsCheck { get {
				return new Command(async x => {
					await PushScanPageWithPermissionsCheck().ConfigureAwait(false);
				});
			}
		}

		public static Command SimpleQrScanPage(Action<string> callback, string topText = null, string bottomText = null) {
            return new Command(async () => {
                await SimpleQrScanPageTask(callback, topText, bottomText).ConfigureAwait(false);
			});
		}

		public static async Task SimpleQrScanPageTask(Action<string> callback, string topText = null, string bottomText = null) {
			// Uses the same camera check as PushScanPageWithPermissionsCheck but without the
			// delay.
			if (await Resolver.Resolve<IPermissions>().CheckPermissions(new Xamarin.Essentials.Permissions.Camera(), SR.QrCode_PermissionReason, SR.FilePicker_CameraPermissonDenied).ConfigureAwait(true))
			{
				await Navigation.PushAsync<SimpleScanViewModel>((vm, page) => {
                        // The scanner result is delivered through callback, which is stored as the
                        // view model's Handle.
                        vm.Handle = callback;
                        // Null or empty texts leave the view model's TopText and BottomText as
                        // they were.
                        if (!String.IsNullOrEmpty(topText))
                        {
                            vm.TopText = topText;
                        }
                        if (!String.IsNullOrEmpty(bottomText))
                        {
                            vm.BottomText = bottomText;
                        }
				});
			}
		}

		public static Command OpenUri (string uri) {
            return new Command(async () => await Resolver.Resolve<IAppInfo>().OpenUri(uri).ConfigureAwait(false));
		}



        public static Command CreateNavigateWmidCommand(string wmid)
        {
            // Compares wmid with the current user's UserName when the command runs, not when it is
            // built. A match opens SelfInfo; any other wmid opens CorrDetailsIndex for that wmid.
            // Neither push is awaited.
            return new Command(() =>
            {
                var user = Resolver.Resolve<AppModel>().CurrentUser;
                if (wmid == user.UserName)
				{
					Navigation.PushAsync<SelfInfo>();
				}else{
					Navigation.PushAsync<CorrDetailsIndex>((vm, p) => vm.Wmid = wmid);
				}
			});
		}

		public static Command CreateNavigatePurseDetailsCommand(string purse, int system) {
			// A system of 0 selects the plain purse history. Any other value, say 5, opens
			// PpDetailsHistoryViewModel with PPurseDataSource(5, purse).
			if (system == 0)
			{
                return new Command(()=> {
						Navigation.PushAsync<DetailsHistoryViewModel>((v, page) => v.DataSource = new PurseDataSource(purse));
				});
			}
            return new Command(() => {
                    Navigation.PushAsync<PpDetailsHistoryViewModel>((v, page) => v.DataSource = new PPurseDataSource(system, purse));
			});
		}

		/// <summary>
		/// Resolved on every access rather than cached.
		/// </summary>
		public static ViewModelNavigation Navigation => Resolver.Resolve<ViewModelNavigation>();

        /// <summary>
        /// The parameter is cast to string as the source purse. A non-string parameter makes the
        /// cast throw.
        /// </summary>
        public static ICommand WmToPurse => new Command(async x=>await Navigation.PushAsync<TelleTix.ViewModels.WmToPurse.Index>((vm, page) => vm.DataSource = new WmToPurseDataSource((string)x)).ConfigureAwait(false));

		/// <summary>
		/// Reading this property starts a push right away and returns its Task, so every read
		/// pushes the page again.
		/// </summary>
		public static Task PursesRoot => Navigation.PushAsync<PursesRootType>();

        /// <summary>
        /// Uses the parameter as CorrWmid on an otherwise default data source, unlike WmToPurse,
        /// which passes a purse to the constructor.
        /// </summary>
        public static ICommand WmToWmid => new Command(async x=>await Navigation.PushAsync<TelleTix.ViewModels.WmToPurse.Index>((vm, page) => vm.DataSource = new WmToPurseDataSource() { CorrWmid = (string)x }).ConfigureAwait(false));

        public static ICommand Share => new Command(async x=> await Resolver.Resolve<IShare>().Share(new ShareMessage() {Text=(string)x}).ConfigureAwait(false));

        /// <summary>
        /// Copies synchronously, then shows a toast built from the copied value.
        /// </summary>
        public static ICommand Copy => new Command(x=> {
			Resolver.Resolve<IClipboardService>().CopyToClipboard((string)x);
			UserDialogsHelper.Toast(String.Format(SR.CopiedtoClipboardFormat, x));
		});

        public static ICommand Indx_Transactions => new Command(async x=>await 
            Navigation
            .PushAsync<TelleTix.ViewModels.Indx.Transactions>((vm, page) => {
			// Expects a BalanceModel. Its Id and Name become the transactions page's ToolId and
			// ToolName.
			var b = x as BalanceModel;
                vm.ToolId = b.Id;
                vm.ToolName = b.Name;
            })
            .ConfigureAwait(false));

        /// <summary>
        /// Pre-fills the new invoice's Purse from the parameter.
        /// </summary>
        public static ICommand IssueInvoiceFromPurse => new Command(async x=>await Navigation.PushAsync<TelleTix.ViewModels.OutgoingInvoices.Create>((vm, page) => vm.DataSource = new CreateInvoiceDataSource() { Purse = (string)x }).ConfigureAwait(false));

        /// <summary>
        /// Passes the parameter to the data source constructor as a wmid string.
        /// </summary>
        public static ICommand IssueInvoiceToWmid => new Command(async x=>await Navigation.PushAsync<TelleTix.ViewModels.OutgoingInvoices.Create>((vm, page) => vm.DataSource = new CreateInvoiceDataSource((string)x)).ConfigureAwait(false));

        public static ICommand CopyInvoice => new Command(async x =>
        {
            // Seeds the create page from an existing invoice.
            var inv = x as TalvoTorWebModelsInvoice;
                await Navigation.PushAsync<TelleTix.ViewModels.OutgoingInvoices.Create>((vm, page) => vm.DataSource = new CreateInvoiceDataSource(inv)).ConfigureAwait(false);
        });

        public static ICommand CopyTelepayPayment => new Command(async x =>
        {
            // Seeds the pay page from an existing Telepay payment.
            var p = x as TalvoTorWebModelsTelepayPayment;
                    await Navigation.PushAsync<TelleTix.ViewModels.Telepay.Pay>((vm, page) => vm.PayDataSource = new PayDataSource(p)).ConfigureAwait(false);
        });

        public static ICommand CreateTelepayTemplate => new Command(async x=>await Navigation.PushAsync<CreateTemplate>((vm, page) => vm.DataSource = new TemplateDataSource(x as ShortContractor)).ConfigureAwait(false));

        /// <summary>
        /// Template create and edit share TemplateDataSource, built from a ShortContractor for
        /// create or from an existing template for edit.
        /// </summary>
        public static ICommand EditTelepayTemplate => new Command(async x=>await Navigation.PushAsync<EditTemplate>((vm, page) => vm.DataSource = new TemplateDataSource(x as TalvoTorWebModelsTelepayPaymentTemplate)).ConfigureAwait(false));

		public static ICommand CopyTransaction => new Command(async x =>
		{
			// CopyTransaction and SendBackTransaction differ only by the flag passed with the
			// transaction: false here, true for sending back.
			var t = x as TalvoTorWebModelsTransactionsTransaction;
			await Navigation.PushAsync<TelleTix.ViewModels.WmToPurse.Index>((vm, page) => vm.DataSource = new WmToPurseDataSource(t, false)).ConfigureAwait(false);
		});

		public static ICommand SendBackTransaction => new Command(async x =>
		{
			var t = x as TalvoTorWebModelsTransactionsTransaction;
			await Navigation.PushAsync<TelleTix.ViewModels.WmToPurse.Index>((vm, page) => vm.DataSource = new WmToPurseDataSource(t, true)).ConfigureAwait(false);
		});

		/// <summary>
		/// Passes the parameter string as the source purse of the exchange.
		/// </summary>
		public static ICommand Exchange => new Command(async x=>await Navigation.PushAsync<TelleTix.ViewModels.Exchange.Index>((vm, page) => vm.FromPurseValue = (string)x).ConfigureAwait(false));

		public static ICommand CardTopup => new Command(async x =>
		{
			// Topup and debit pages both receive the card's Id and Type from the parameter.
			var c = x as TalvoTorWebModelsCardsCard;
				await Navigation.PushAsync<TelleTix.ViewModels.CardCredit.Index>((vm, page) =>
				{
					vm.Id = c.Id;
					vm.Type = c.Type;
				}).ConfigureAwait(false);
		});

		public static ICommand CardDebit => new Command(async x =>
		{
			var c = x as TalvoTorWebModelsCardsCard;
			await Navigation.PushAsync<TelleTix.ViewModels.CardDebit.Index>((vm, page) =>
			{
				vm.Id = c.Id;
				vm.Type = c.Type;
			}).ConfigureAwait(false);
		});

		/// <summary>
		/// The as cast hands null to ChatInitDataSource when the parameter is not a string.
		/// </summary>
		public static ICommand Chat => new Command(async x=>await Navigation.PushAsync<ChatIndexType>((vm, page) => vm.DataSource = new ChatInitDataSource(x as string)).ConfigureAwait(false));

		public static ICommand CorrRoot => new Command(async x =>
		{
			// Opens correspondent details for the wmid passed as the parameter.
			await Navigation.PushAsync<CorrDetailsIndex>((v, page) => v.Wmid = (string)x).ConfigureAwait(false);
		});

		public static ICommand FileChatMessage => new Command(async x =>
        {
            // Execution does nothing while the current activity is an AppMainActivity with
            // ActionModeRunning.
            var a = Xamarin.Essentials.Platform.CurrentActivity as AppMainActivity;
            if(a!=null && a.ActionModeRunning){
                return;
            }
            var m = x as FileAttachement;
            // Items with any preview open FileViewModelType; others open the WmFiles
            // FileViewModel. Both get the same Folder, Src and Item, and a FileListContext only
            // when Siblings is non-null.
            if (m.Item.HasAnyPreview())
			{
				await Navigation.PushAsync<FileViewModelType>((v, page) => {
					if (m.Siblings!=null)
					{
						v.Context = new FileListContext(m.Siblings);	
					}
					v.Folder = m.ContextWmid;
					v.Src = m.Src;
                    v.Item = m.Item;
				}).ConfigureAwait(false);
			}else{
				await Navigation.PushAsync<TelleTix.ViewModels.WmFiles.FileViewModel>((v, page) => {
                    if (m.Siblings!=null)
					{
                        v.Context = new FileListContext(m.Siblings);
					}
					v.Folder = m.ContextWmid;
                    v.Item = m.Item;
					v.Src = m.Src;
				}).ConfigureAwait(false);
			}
		});

    }
}

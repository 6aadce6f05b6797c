using System;
using System.Threading.Tasks;
using Api.Portable.Core;
using App.Core;
using App.Core.Model;
using App.Core.VendorChecks;
using IO.Swagger.Model;
using TelleTix.Core.Ioc;
using TelleTix.Core.Model;
using TelleTix.ViewModels.Confirmation;
using Xamarin.Forms;

namespace TelleTix.ViewModels
{
	/// <summary>
	/// A form that starts an operation: the security data it sends with the initiate request
	/// names the device's push registration, so the confirmation can come as a push.
	/// </summary>
	public abstract class ConfirmableFormInitViewModelBase : FormViewModelBase
	{
		public static TalvoTorCoreDataTransactionSecurityData GetSecurityData()
		{
			return new TalvoTorCoreDataTransactionSecurityData(Resolver.Resolve<global::App.Core.Push.IPushService>()?.CurrentRegId);
		}
	}

	/// <summary>
	/// The confirmation step of an operation: the caller hands it OperationId, ConfirmationMethods
	/// and PushRegIdSent from the initiate result; once the page's details are shown,
	/// StartConfirmation picks the method, and submitting completes the confirmation, then the
	/// operation (CompleteOperation), then the success callbacks.
	/// </summary>
	public abstract class ConfirmableFormViewModel : FormViewModelBase
	{
		public Guid OperationId { get; set; }
		public ConfirmationMethods ConfirmationMethods { get; set; }
		public bool PushRegIdSent { get; set; }

		protected ConfirmationFormPart Confirmation { get; }
		protected VendorCheckHelper Vc { get; }

		protected ConfirmableFormViewModel(ConfirmationActionSource ds, AppModel appModel)
		{
			Vc = Resolver.Resolve<VendorCheckHelper>();
			Confirmation = new ConfirmationFormPart(ds, this, Vc, MessagingCenter.Instance);
			CanBeSubmitted = false;
		}

		protected Task StartConfirmation()
		{
			return Confirmation.Start(ConfirmationMethods, OperationId, PushRegIdSent);
		}

		/// <summary>
		/// Completes the operation once its confirmation is accepted.
		/// </summary>
		public abstract Task CompleteOperation();

		protected override async Task SubmitAction()
		{
			await Confirmation.Complete().ConfigureAwait(true);
			await CompleteOperation().ConfigureAwait(true);
			await GetSuccessCallback().ConfigureAwait(true);
		}

		/// <summary>
		/// A confirmation method is ready: the submit button (hidden by the confirm screens until
		/// then) shows, and the form can be sent.
		/// </summary>
		public void EnableSubmitButton()
		{
			MainActionVisible = true;
			CanBeSubmitted = true;
			EnableForm();
		}

		public async Task AlertAndPopPage(string message)
		{
			await Dialogs.Alert(message).ConfigureAwait(true);
			await Pop().ConfigureAwait(true);
		}

		public Task Pop()
		{
			return Navigation.RemoveAsync(this);
		}

		public override void OnViewAppearing()
		{
			base.OnViewAppearing();
			if (Application.Current is AppBase app)
			{
				app.OnResumeEvent -= App_OnResume;
				app.OnResumeEvent += App_OnResume;
			}
		}

		public override void OnViewDisappearing()
		{
			base.OnViewDisappearing();
			if (Application.Current is AppBase app)
			{
				app.OnResumeEvent -= App_OnResume;
			}
		}

		// Back in the app, a code the user copied elsewhere is put in the answer.
		async void App_OnResume(object sender, EventArgs e)
		{
			await Confirmation.OnResume().ConfigureAwait(true);
		}
	}
}

/*
 * Builds the chat item for an authorization request, giving incoming requests Accept and Reject
 * commands and live flags that decide whether those actions are still offered. Accept opens the
 * Edit page prefilled from the message, and Reject calls the history model. Either path sets
 * IsResponded once it completes. IsNotAuthorized follows the chat's AuthState, and IsAuth combines
 * it with IsResponded, so the prompt hides as soon as the request is answered or the permissions
 * are already granted.
 */
using IO.Swagger.Model;
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using TelleTix.Controls.Models;
using TelleTix.Core;
using TelleTix.Core.Chat;
using TelleTix.Core.Ioc;
using TelleTix.Core.Logging;
using TelleTix.Core.Model;
using TelleTix.Core.Mvvm;
using TelleTix.Core.Settings;
using TelleTix.Extensions;
using TelleTix.ViewModels.Correspondents;
using App.Core;
using App.Extensions;

namespace TelleTix.ViewModels.Messages
{
	public class AuthChatMessage : ChatItem
	{
		bool _isAuth;

		bool _isAuthorized;

		bool _isResponded;

		public bool IsAuth
		{
			get => _isAuth;
			set => SetProperty(ref _isAuth, value);
		}

		public bool IsNotAuthorized
		{
			get => _isAuthorized;
			set => SetProperty(ref _isAuthorized, value);
		}

		public Command Accept { get; set; }

		public Command Reject { get; set; }

		public bool IsResponded
		{
			get => _isResponded;
			set => SetProperty(ref _isResponded, value);
		}

		public AuthChatMessage(TalvoTorWebModelsMessagesMessage m, Chat vm, ChatHistoryModel history, QuaritroUserModel user, double fs)
			: base(m, user, fs)
		{
			// Outgoing requests get no commands and no bindings, so Accept and Reject stay null
			// and IsAuth keeps its default false.
			if (IsIncome)
			{
				IsResponded = false;

				Accept = new Command(async () =>
				{
					await vm.Navigation.PushAsync<Edit>((v, page) =>
					{
						v.Wmid = m.CorrWmid;
						v.AuthRequestId = m.Id;
						v.AddPermissions = m.GetRequestedPermissions();
						// The request counts as answered only when the Edit page invokes this
						// callback on save; leaving the page without saving keeps the prompt
						// visible.
						v.SaveCallback = x => IsResponded = true;
					}, false).ConfigureAwait(false);
				});

				Reject = new ApiCallCommand(async () =>
				{
					// IsResponded is set after the reject call finishes, so if the call throws,
					// the buttons stay available for a retry.
					await history.RejectAuthRequest(m.Id).ConfigureAwait(true);

					IsResponded = true;
				});

				// True when the correspondent is not in the list or lacks the requested
				// permissions. The weak observable keeps this message from holding the chat view
				// model alive.
				vm.AuthState.MyWhenValueChanged(x => x.IsInCorrList, x => x.Permissions).Select(x => !x.Item1 || !m.IsAuthorized(x.Item2)).ToWeakObservable(vm).MyBindTo(this, x => x.IsNotAuthorized);

				// Example: not authorized and not responded gives IsAuth true; answering either
				// way flips it to false.
				this.MyWhenValueChanged(x => x.IsNotAuthorized, x => x.IsResponded).Select(x => x.Item1 && !x.Item2).MyBindTo(this, x => x.IsAuth);
			}
		}
	}
}

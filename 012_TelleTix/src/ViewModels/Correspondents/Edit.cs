/*
 * A form for adding a correspondent, identified by Wmid, or editing one. The constructor builds
 * the fields and disables the form: the id display, nick, group picker, three permission switches
 * and four push switches. LoadData starts five requests together, fills the fields, records them
 * as the baseline, then overlays AddPermissions and enables the form. SubmitAction adds the
 * correspondent if needed, sends only the changed parts in parallel, and can also accept an auth
 * request. It then invokes SaveCallback and replaces this page with the details page. Wmid,
 * AuthRequestId and AddPermissions must be set before LoadData runs.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Reactive.Linq;
using Xamarin.Forms;
using Api.Core;
using Api.Portable.Core;
using App.Core.Exceptions;
using App.Core.Validation;
using Xamarin.Essentials;
using IO.Swagger.Model;
using TelleTix.Controls.Models;
using TelleTix.Pages;
using TelleTix.Core.Model;
using Rg.Plugins.Popup.Pages;
using TelleTix.Controls.Models.FormFields;
using App.Core;
using App.Core.Model;
using System.Runtime.CompilerServices;
using DynamicData.Binding;
using TelleTix.Extensions;
using App.Extensions;

namespace TelleTix.ViewModels.Correspondents
{
	[RegisterViewAttribite(typeof(FieldListFormPage))]
	public class Edit : FormViewModelBase
	{
		public Edit(QuaritroUserModel user)
		{
			_user = user;

			_wmid = new TextDisplayField
			{
				Label = Resx.SR.Correspondent_Details_Profile_Wmid
			};
			AddField(_wmid);
			_nick = new InputField
			{
				Label = Resx.SR.Correspondent_Details_Profile_DisplayAs
			};
			// Limits the nick to 50 characters; the validator below requires at least one.
			_nick.MaxLength = 50;
			_nick.SetValidator(
						new StringValidator(Resx.SR.Validation_IncorrectValue, min: 1)
					);
			// Tracked fields take part in SetOldValues and HasChanged, which SubmitAction uses to
			// decide which requests to send.
			AddOldValueTrackable(_nick);
			AddField(_nick);
			_group = new PickerField
			{
				Label = Resx.SR.Correspondent_Details_Profile_Group,
				Title = Resx.SR.Correspondent_Details_Profile_Group_SelectorTitle,
			};
			_group.SetValidator(new StringValidator(Resx.SR.Validation_IncorrectValue, min: 1));
			AddOldValueTrackable(_group);
			AddField(_group);

			AddField(new SectionHeaderField
			{
				Label = Resx.SR.Correspondent_Details_Edit_AcceptFromCorrespondent,
			});
			_permissions = new CompositeFormPart();
			_permissions.Padding = new Thickness(20, 0, 0, 0);
			_allowTransactions = new SwitchField
			{
				Label = Resx.SR.Correspondent_Details_Profile_AllowTransactions,
			};
			AddOldValueTrackable(_allowTransactions);
			_permissions.AddField(_allowTransactions);

			_allowMessages = new SwitchField
			{
				Label = Resx.SR.Correspondent_Details_Profile_AllowMessages,
			};
			AddOldValueTrackable(_allowMessages);
			_permissions.AddField(_allowMessages);

			_allowInvoices = new SwitchField
			{
				Label = Resx.SR.Correspondent_Details_Profile_AllowInvoices,
			};
			AddOldValueTrackable(_allowInvoices);
			_permissions.AddField(_allowInvoices);

			AddField(_permissions);

			AddField(new SectionHeaderField
			{
				Label = Resx.SR.Correspondent_Details_Edit_EnablePushFor
			});
			var pushBox = new CompositeFormPart();
			pushBox.Padding = new Thickness(20, 0, 0, 0);

			_pushMessages = new SwitchField
			{
				Label = Resx.SR.Correspondent_Details_Profile_PushMessages
			};
			AddOldValueTrackable(_pushMessages);
			pushBox.AddField(_pushMessages);
			_pushTransactions = new SwitchField()
			{
				Label = Resx.SR.Correspondent_Details_Profile_PushTransactions,
			};
			AddOldValueTrackable(_pushTransactions);
			pushBox.AddField(_pushTransactions);
			_pushInvoices = new SwitchField()
			{
				Label = Resx.SR.Correspondent_Details_Profile_PushInvoices,
			};
			AddOldValueTrackable(_pushInvoices);
			pushBox.AddField(_pushInvoices);
			_pushRejInvoices = new SwitchField()
			{
				Label = Resx.SR.Correspondent_Details_Profile_PushOutInvoices,
			};
			AddOldValueTrackable(_pushRejInvoices);
			pushBox.AddField(_pushRejInvoices);

			AddField(pushBox);

			SubmitButtonText = Resx.SR.Correspondent_Details_Profile_Save;

			// The form stays disabled until LoadData has filled every field.
			DisableForm();
		}

		public string Wmid { get; set; }

		/// <summary>
		/// A positive value makes SubmitAction also accept this auth request; zero or less skips
		/// that step.
		/// </summary>
		public long AuthRequestId { get; set; }

		/// <summary>
		/// Flags switched on in addition to the loaded permissions, for example to grant what an
		/// incoming request needs.
		/// </summary>
		public UserPermissions AddPermissions { get; set; }

		/// <summary>
		/// Called after a save with the permission flags just submitted; it may be left null.
		/// </summary>
		public Action<UserPermissions> SaveCallback { get; set; }

		protected override async Task LoadData(ApiRequestMode mode)
		{
			_wmid.Value = Wmid;

			// All five requests are started before any await, so they run concurrently;
			// ConfigureAwait(true) resumes on the captured context before the fields are set.
			var correspondentsLoad = _user.Correspondents.Load(mode);
			var groupsLoad = _user.CorrespondentGroups.Load(mode);
			var userSource = _user.GetUser(Wmid);
			var permissionsTask = _user.Correspondents.GetPermissions(Wmid);
			var pushConfigTask = _user.Correspondents.GetPushConfig(Wmid);

			await Task.WhenAll(
				correspondentsLoad,
				groupsLoad,
				userSource.Load(),
				permissionsTask,
				pushConfigTask
			).ConfigureAwait(true);

			var correspondents = _user.Correspondents.ToList();
			var groups = _user.CorrespondentGroups.ToList();
			var user = userSource.Data;
			var permissionsData = permissionsTask.Result;
			var pushConfig = pushConfigTask.Result;
			var corr = correspondents.FirstOrDefault(x => x.Wmid == Wmid);
			// Picks the first group that contains the Wmid, else the first group of all; with no
			// groups at all, First throws.
			var group = groups.FirstOrDefault(x => x.Wmids.Contains(Wmid)) ?? groups.First();
			// Falls back from the correspondent's nick to the user's nick, and then to the Wmid
			// itself.
			var nick = corr?.Nick ?? user?.GetNick() ?? Wmid;

			_nick.Value = nick;
			Title = nick;
			// Picker values are group Guids as strings; SubmitAction parses the selected one back
			// with new Guid.
			_group.Value = group.Id.ToString();
			_group.Values = new ObservableCollection<PickerItem>(groups.Select(x => new PickerItem
			{
				Text = x.Name,
				Value = x.Id.ToString()
			}));

			// Decides both whether submit must first add the correspondent and how submit is
			// enabled.
			_isCorr = corr != null;
			var permissions = (UserPermissions)permissionsData.Permissions;
			_allowMessages.Value = permissions.HasFlag(UserPermissions.Messages);
			_allowInvoices.Value = permissions.HasFlag(UserPermissions.Invoices);
			_allowTransactions.Value = permissions.HasFlag(UserPermissions.Transactions);
			_pushMessages.Value = pushConfig.Messages;
			_pushInvoices.Value = pushConfig.InInvoices;
			_pushRejInvoices.Value = pushConfig.OutInvoices;
			_pushTransactions.Value = pushConfig.Trans;

			// Records the loaded values as the baseline for HasChanged, so values switched on from
			// AddPermissions below count as changed.
			SetOldValues();
			// Example: if Messages is loaded and AddPermissions is Invoices, both switches end up
			// on, and only Invoices differs from the baseline.
			_allowMessages.Value = permissions.HasFlag(UserPermissions.Messages) || AddPermissions.HasFlag(UserPermissions.Messages);
			_allowInvoices.Value = permissions.HasFlag(UserPermissions.Invoices) || AddPermissions.HasFlag(UserPermissions.Invoices);
			_allowTransactions.Value = permissions.HasFlag(UserPermissions.Transactions) || AddPermissions.HasFlag(UserPermissions.Transactions);

			// && binds tighter than ||, so a new correspondent can always be submitted. An
			// existing one can be submitted only if AddPermissions is not None and differs from
			// the loaded flags. For example, loaded Messages with AddPermissions Messages gives
			// false.
			CanBeSubmitted = !_isCorr || AddPermissions != UserPermissions.None && AddPermissions != (UserPermissions)permissions;

			EnableForm();
		}

		private bool _isCorr;

		protected override bool GetCanBeSubmitted()
		{
			// An existing correspondent falls back to the base class rule for enabling submit.
			return !_isCorr || base.GetCanBeSubmitted();
		}

		protected override async Task SubmitAction()
		{
			if (!_isCorr)
			{
				// Add completes before any change request starts, and _isCorr is set so a repeated
				// submit does not add again.
				await _user.Correspondents.Add(Wmid).ConfigureAwait(true);
				_isCorr = true;
			}
			// Example: Invoices and Messages on with Transactions off gives Invoices | Messages.
			UserPermissions permissions =
				(_allowInvoices.Value ? UserPermissions.Invoices : UserPermissions.None) |
					(_allowMessages.Value ? UserPermissions.Messages : UserPermissions.None) |
					(_allowTransactions.Value ? UserPermissions.Transactions : UserPermissions.None);
			// Unchanged parts use a completed task, so Task.WhenAll below still waits on a full
			// set.
			var nickTask = _nick.HasChanged() ? _user.Correspondents.Change(Wmid, _nick.Value) : Task.CompletedTask;
			var groupTask = _group.HasChanged() ? _user.CorrespondentGroups.Change(Wmid, new Guid(_group.Value)) : Task.CompletedTask;
			bool cpc = new[] { _allowTransactions, _allowInvoices, _allowMessages }.Any(x => x.HasChanged());
			bool piu = new[] { _pushMessages, _pushInvoices, _pushRejInvoices, _pushTransactions }.Any(x => x.HasChanged());
			// The whole permission set is sent as soon as any of the three switches changed.
			var permTask = cpc ? _user.Correspondents.ChangePermissions(Wmid, permissions) : Task.CompletedTask;
			// All four push settings are sent if any of them changed, in the order transactions,
			// messages, outgoing invoices, incoming invoices.
			var pushTask = piu 
				? _user.Correspondents.ChangePushConfig(
					Wmid, 
					new TalvoTorWebModelsNotificationsCorrPushSettingModel(
						_pushTransactions.Value,
						_pushMessages.Value,
						_pushRejInvoices.Value,
						_pushInvoices.Value)
					)
				: Task.CompletedTask;
			// Any exception from accepting the auth request is caught and ignored, so the save
			// still completes.
			var pusherTask = AuthRequestId > 0 ? Task.Run(async () =>
			{
				try
				{
					await _user.Correspondents.AcceptAuthRequest(AuthRequestId).ConfigureAwait(false);
				}
				catch { }
			}) : Task.CompletedTask;

			// A failure in any of the other requests propagates here, before the toast, the
			// callback and the navigation.
			await Task.WhenAll(nickTask, groupTask, permTask, pusherTask, pushTask).ConfigureAwait(true);

			Dialogs.Toast(Resx.SR.Correspondent_Details_Profile_Saved, 2000);

			// Receives the flags built from the switches even if the permissions were not sent.
			SaveCallback?.Invoke(permissions);

			// Opens the details page for the same Wmid, then removes this form from the navigation
			// stack so going back skips it.
			await Navigation.PushAsync<CorrDetailsIndex>((v, page) =>
			{
				v.Wmid = Wmid;
			}).ConfigureAwait(true);
			await Navigation.RemoveAsync(this).ConfigureAwait(false);
		}

		private readonly QuaritroUserModel _user;

		private readonly TextDisplayField _wmid;
		private readonly CompositeFormPart _permissions;
		private readonly InputField _nick;
		private readonly PickerField _group;

		private readonly SwitchField _allowMessages;
		private readonly SwitchField _allowTransactions;
		private readonly SwitchField _allowInvoices;

		private readonly SwitchField _pushMessages;
		private readonly SwitchField _pushTransactions;
		private readonly SwitchField _pushInvoices;
		private readonly SwitchField _pushRejInvoices;
	}
}

/*
 * Shows a check-in location request, with the icon and text chosen by the request type. Accept and
 * Reject commands are offered only when the request is incoming and still active. A successful
 * accept or a completed reject sets IsResponded. ShowCheckinPart is bound to its inverse, so the
 * action area hides after a response. Context actions are added in every case.
 */
using IO.Swagger.Model;
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using DynamicData.Binding;
using Resx;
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
using App.Core;
using App.Extensions;
using TalvoTor.Api.Core.Checkin;

namespace TelleTix.ViewModels.Messages
{
	public class CheckinLocationRequestMessage : ChatItem
	{
		bool _isResponded;

		bool _showCheckinPart;

		public bool IsResponded
		{
			get => _isResponded;
			set => SetProperty(ref _isResponded, value);
		}

		public bool ShowCheckinPart
		{
			get => _showCheckinPart;
			set => SetProperty(ref _showCheckinPart, value);
		}

		public Command CheckinLocationRequestAccept { get; set; }

		public Command CheckinLocationRequestAcceptLocationOnly { get; set; }

		public Command CheckinLocationRequestReject { get; set; }

		public CheckinLocationRequestMessage(TalvoTorWebModelsMessagesMessage m, Chat vm, ChatHistoryModel history, QuaritroUserModel user, double fs)
			: base(m, user, fs)
		{
			var kind = m.GetCheckinLocationRequestType();

			ImagePath = kind.GetCheckinIcon();

			Text = GetLocationRequestText(kind);

			if (IsIncome && m.IsActive)
			{
				CheckinLocationRequestAccept = new ApiCallCommand(async () =>
				{
					// Marks the request answered only when SendLocation reports success; a false
					// result leaves the actions shown for another try.
					if (await vm.SendLocation(Item.Id, kind, true).ConfigureAwait(true))
						IsResponded = true;
				});

				CheckinLocationRequestReject = new ApiCallCommand(async () =>
				{
					await history.RejectLocationRequest(m.Id).ConfigureAwait(true);

					// Set only after the reject call returns, so a failed call keeps the actions
					// visible.
					IsResponded = true;
				});

				this.WhenValueChanged(x => x.IsResponded).Select(x => !x).MyBindTo(this, x => x.ShowCheckinPart);
			}
			else
				ShowCheckinPart = false;

			AddMsgContextActions(vm, m, false);
		}

		private static string GetLocationRequestText(LocationRequestType kind)
		{
			switch (kind)
			{
				case LocationRequestType.Photo:
					return SR.Chat_Checkin_LocationRequestTextAndPhoto;
				case LocationRequestType.Video:
					return SR.Chat_Checkin_LocationRequestTextAndVideo;
				// Any type other than Photo or Video, including new enum values, gets the plain
				// location request text.
				default:
					return SR.Chat_Checkin_LocationRequestText;
			}
		}
	}
}

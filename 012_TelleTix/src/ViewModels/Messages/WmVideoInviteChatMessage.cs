using System;
using System.Windows.Input;
using Api.Portable.Core;
using App.Extensions;
using Resx;
using TelleTix.Core.Chat;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TalvoTor.Api.Requests.WmVideo;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Messages
{
	/// <summary>
	/// An invitation to an audio or video call. While the room is open an incoming invitation can
	/// be answered or declined; once the call is over it shows how long it took.
	/// </summary>
	public class WmVideoInviteChatMessage : ChatItem
	{
		private string _videoText;
		private bool _showCheckinPart;

		public WmVideoInviteChatMessage(ChatHistoryItem x, Chat vm, QuaritroUserModel user, double fs)
			: base(x.Message, user, fs, x.Message.IsIncome ? SR.Chat_Video_RoomInviteText : SR.Chat_Video_RoomInviteText_Outgoing)
		{
			var m = x.Message;
			// The room's id as the call push gives it and the caller's screen joins it.
			var roomId = m.Subject.GetWmVideoRoomId().ToString().ToUpperInvariant();
			ImagePath = ImageHelper.Actions.AudioCall;
			AnswerCommand = new Command(async () =>
			{
				ShowCheckinPart = false;
				await WmVideoRoomViewModel.OpenRoomModalWithPermissonsCheck(
					new IncomingRoomInitData(roomId, m.CorrWmid, false) { Nick = m.CorrNick }, user.UserName).ConfigureAwait(false);
			});
			RejectCommand = new Command(async () =>
			{
				ShowCheckinPart = false;
				WmVideoRoomStates.AddHandled(roomId);
				await user.Execute(new RejectCallRequest(roomId), false).ConfigureAwait(false);
			});
			Update(x, roomId);
			x.MyWhenAnyPropertyChanged(nameof(ChatHistoryItem.VideoRoomData)).ToWeakObservable(this)
				.Subscribe(h => Device.BeginInvokeOnMainThread(() => Update(h, roomId)));
		}

		/// <summary>A room the user answered or refused here or on the call screen asks no more, whatever a late lookup read.</summary>
		private void Update(ChatHistoryItem x, string roomId)
		{
			var room = x.VideoRoomData;
			ShowCheckinPart = x.Message.IsIncome && !WmVideoRoomStates.IsHandled(roomId) && (room == null || !WmVideoRoomStatuses.IsFinal(room.Status));
			VideoText = room?.TimeTaken > 0 ? FormatDuration(TimeSpan.FromSeconds(room.TimeTaken.Value)) : null;
		}

		private static string FormatDuration(TimeSpan t)
		{
			var text = t.TotalHours >= 1 ? $"{(int)t.TotalHours} {SR.Chat_VideoCall_Hours} " : "";
			if (t.TotalMinutes >= 1)
			{
				text += $"{t.Minutes} {SR.Chat_VideoCall_Minutes} ";
			}
			return text + $"{t.Seconds} {SR.Chat_VideoCall_Seconds}";
		}

		public string VideoText { get => _videoText; set => SetProperty(ref _videoText, value); }

		public bool ShowCheckinPart { get => _showCheckinPart; set => SetProperty(ref _showCheckinPart, value); }

		public ICommand AnswerCommand { get; }

		public ICommand RejectCommand { get; }
	}
}

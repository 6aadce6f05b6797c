/*
 * Contract for starting media playback notifications, updating them with a player status, and
 * stopping them.
 */
using Plugin.MediaManager.Abstractions.Enums;

namespace Plugin.MediaManager.Abstractions
{
	public interface IMediaNotificationManager
	{
		void StartNotification(IMediaFile mediaFile);
		void StopNotifications();
		void UpdateNotifications(IMediaFile mediaFile, MediaPlayerStatus status);
	}
}

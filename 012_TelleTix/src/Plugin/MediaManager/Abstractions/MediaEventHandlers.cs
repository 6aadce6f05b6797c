/*
 * Event handler delegate types for the media player, each taking a sender and its own
 * event-arguments type. They cover finishing, media file changes, status, playing changes, media
 * file failures, volume, buffering, general media failures, metadata updates, queue media changes
 * and the end of the queue.
 */
using Plugin.MediaManager.Abstractions.EventArguments;

namespace Plugin.MediaManager.Abstractions
{
	public delegate void MediaFinishedEventHandler(object sender, MediaFinishedEventArgs e);

	public delegate void MediaFileChangedEventHandler(object sender, MediaFileChangedEventArgs e);

	public delegate void StatusChangedEventHandler(object sender, StatusChangedEventArgs e);

	public delegate void PlayingChangedEventHandler(object sender, PlayingChangedEventArgs e);

	public delegate void MediaFileFailedEventHandler(object sender, MediaFileFailedEventArgs e);

	public delegate void VolumeChangedEventHandler(object sender, VolumeChangedEventArgs e);

	public delegate void BufferingChangedEventHandler(object sender, BufferingChangedEventArgs e);

	public delegate void MediaFailedEventHandler(object sender, MediaFailedEventArgs e);

	/// <summary>
	/// Named Updated, but it takes MetadataChangedEventArgs.
	/// </summary>
	public delegate void MetadataUpdatedEventHandler(object sender, MetadataChangedEventArgs e);

	public delegate void QueueMediaChangedEventHandler(object sender, QueueMediaChangedEventArgs e);

	public delegate void QueueEndedEventHandler(object sender, QueueEndedEventArgs e);
}

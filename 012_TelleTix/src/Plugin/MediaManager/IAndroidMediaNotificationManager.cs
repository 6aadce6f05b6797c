/*
 * Android notification contract that adds a media queue and a media session token, plus a
 * next-media-file delegate.
 */
using Android.Graphics;
using Android.Support.V4.Media.Session;
using Plugin.MediaManager.Abstractions;

namespace Plugin.MediaManager
{
	public delegate IMediaFile GetNextSong();

	public interface IAndroidMediaNotificationManager : IMediaNotificationManager
	{
		IMediaQueue MediaQueue { get; set; }
		MediaSessionCompat.Token SessionToken { get; set; }
	}
}

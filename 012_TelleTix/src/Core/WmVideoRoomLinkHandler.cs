/*
 * Turns video-room web links into the app's own video-room link and raises it as a new incoming
 * event, keeping the original source.
 */
using System;
using System.Threading.Tasks;
using App.Core.AppScheme;
using App.Core.IncomingEvents;
using App.Core.Model;

namespace TelleTix.Core
{
	public class WmVideoRoomLinkHandler : LinkHandler
	{
		protected override Task< bool > HandleImpl( LinkData data )
		{
			if( IsWmVideoUri( data.Url ) )
			{
				var roomId = GetWmVideoRoomId( data.Url );
				if( !string.IsNullOrEmpty( roomId ) )
				{
					AppModel.Instance.OnIncomingEvent( new UriIncomingEvent( new LinkData( AppScheme.AppSchemeHelper.GetVideoRoomLink( roomId ), data.Src ) ) );
					return Task.FromResult( true );
				}
			}
			return Task.FromResult( false );
		}

		public static bool IsWmVideoUri( string url )
		{
			// The prefix check is case-sensitive.
			return url.StartsWith( "https://video.beta.example/" );
		}

		public static string GetWmVideoRoomId( string url )
		{
			try
			{
				var roomId = url.Substring( "https://video.beta.example/".Length );
				if( roomId.StartsWith( "?id=" ) )
				{
					roomId = roomId.Substring( "?id=".Length );
				}
				return roomId;
			}
			catch( Exception )
			{
				return null;
			}
		}
	}
}

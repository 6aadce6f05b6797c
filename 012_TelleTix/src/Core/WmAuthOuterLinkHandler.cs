using System;
using System.Threading.Tasks;
using App.Core.AppScheme;
using App.Core.DevicePlatform;
using App.Core.IncomingEvents;
using App.Core.Model;
using TalvoTor.Api.Requests.OuterLink;
using TelleTix.Core.Ioc;

namespace TelleTix.Core
{
	/// <summary>
	/// Last in the chain: a web link the service knows (GetRedirectUrl answers with an address)
	/// opens in the browser already signed in as the current user. Without a user, for other
	/// links or when the service declines, it leaves the link to the caller.
	/// </summary>
	public class WmAuthOuterLinkHandler : LinkHandler
	{
		protected override EventSource[] GetSupportedSources()
		{
			return new[]
			{
				EventSource.InAppLink,
				EventSource.Camera,
				EventSource.DeepLink,
				EventSource.Nfc,
				EventSource.External,
				EventSource.BuiltIn
			};
		}

		protected override async Task< bool > HandleImpl( LinkData data )
		{
			var user = AppModel.Instance?.CurrentUser;
			if( user == null || !Uri.TryCreate( data.Url, UriKind.Absolute, out var uri )
				|| ( uri.Scheme != Uri.UriSchemeHttps && uri.Scheme != Uri.UriSchemeHttp ) )
			{
				return false;
			}

			var redirect = await user.Execute( new GetRedirectUrlRequest( data.Url ), false ).ConfigureAwait( false );
			if( string.IsNullOrEmpty( redirect?.Url ) )
			{
				return false;
			}

			Resolver.Resolve< IDevicePlatform >().OpenUri( redirect.Url );
			return true;
		}
	}
}

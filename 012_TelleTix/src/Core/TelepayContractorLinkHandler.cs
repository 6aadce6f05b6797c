using System.Text.RegularExpressions;
using System.Threading.Tasks;
using App.Core.AppScheme;
using App.Core.IncomingEvents;
using App.Core.Model;
using TelleTix.Core.AppScheme;

namespace TelleTix.Core
{
	/// <summary>
	/// Rewrites a payment site link "https://telepay.example/contractor/{id}[?field=value...]" into
	/// the app's own payment link "quaritro://telepay/payment/{id}" (its query fills the payment form) and raises it as an incoming
	/// event, keeping the original source.
	/// </summary>
	public class TelepayContractorLinkHandler : LinkHandler
	{
		public static readonly Regex Link = new Regex( @"^https:\/\/telepay\.example\/contractor\/(\d{1,9})\/?(?:\?(.*))?$", RegexOptions.IgnoreCase );

		protected override Task< bool > HandleImpl( LinkData data )
		{
			var m = Link.Match( data.Url.Trim() );
			if( !m.Success )
			{
				return Task.FromResult( false );
			}

			var query = m.Groups[2].Value;
			var link = AppSchemeHelper.GetLink( AppSchemeTypes.Telepay ) + "/payment/" + m.Groups[1].Value + ( query.Length > 0 ? "?" + query : "" );
			AppModel.Instance.OnIncomingEvent( new UriIncomingEvent( new LinkData( link, data.Src ) ) );
			return Task.FromResult( true );
		}
	}
}

/*
 * Matches group links on the three event hosts and opens the feed for that group, passing the
 * captured id on as a string unchanged.
 */
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using App.Core.AppScheme;
using TelleTix.ViewModels.CaldeTor;

namespace TelleTix.Core
{
	public class CaldeTorGroupLinkHandler : LinkHandler
	{
		/// <summary>
		/// Group 4 is 32 hex digits split 8-4-4-4-12 with each hyphen optional. It may be followed
		/// by a slash and a query made of word characters and '='.
		/// </summary>
		private const string LinkPattern = @"(\s*|^)(https:\/\/(events\.alpha\.example|events\.beta\.example|events\.gamma\.example))\/group\/([0-9A-F]{8}[-]?(?:[0-9A-F]{4}[-]?){3}[0-9A-F]{12})\/?(?:\?[\w\d=]*)?(\s|$)";

		public static readonly Regex Link = new Regex( LinkPattern, RegexOptions.IgnoreCase | RegexOptions.Multiline );

		protected override async Task< bool > HandleImpl( LinkData data ) 
		{
			var m = Link.Match( data.Url );
			if( m.Success )
			{
				var groupId = m.Groups[4].Value;
				await Navigation.PushAsync< FeedViewModel >( ( v, page ) => v.GroupId = groupId );
				return true;
			}
			return false;
		}
	}
}

/*
 * Opens the contacts root for '/files/by/' links on two hosts followed by exactly 12 digits, then
 * whitespace or a line end. The same captured digits are set as both FolderId and Wmid.
 */
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using App.Core.AppScheme;
using TelleTix.ViewModels.WmFiles;

namespace TelleTix.Core
{
	public class WmFilesCorrLinkHandler : LinkHandler
	{
		private const string LinkPattern = @"(\s*|^)(https:\/\/(files\.beta\.example|files\.gamma\.example))\/files\/by\/(\d{12})(\s|$)";

		public static readonly Regex Link = new Regex(
						LinkPattern
						, RegexOptions.IgnoreCase | RegexOptions.Multiline
			);

		protected override async Task< bool > HandleImpl( LinkData data ) 
		{
			var m = Link.Match( data.Url );
			if( m.Success ) 
			{
				var wmid = m.Groups[4].Value;
				await Navigation.PushAsync<ContactsRoot>( ( v, page ) => {
					v.FolderId = wmid;
					v.Wmid = wmid;
				} );
				return true;
			}
			return false;
		}
	}
}

/*
 * Opens the folder screen for '/folders/' links on two hosts carrying an 8-character alphanumeric
 * id, followed by whitespace or a line end. The id from group 4 becomes FolderId.
 */
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using App.Core.AppScheme;
using TelleTix.ViewModels.WmFiles;

namespace TelleTix.Core
{
	public class WmFilesFolderLinkHandler : LinkHandler
	{
		private const string LinkPattern = @"(\s*|^)(https:\/\/(files\.beta\.example|files\.gamma\.example))\/folders\/([a-zA-Z0-9]{8})(\s|$)";

		public static readonly Regex Link = new Regex(
						LinkPattern
						, RegexOptions.IgnoreCase | RegexOptions.Multiline
			);

		protected override async Task< bool > HandleImpl( LinkData data ) 
		{
			var m = Link.Match( data.Url );
			if( m.Success ) 
			{
				var id = m.Groups[4].Value;
				await Navigation.PushAsync<FolderViewModel>( ( v, page ) => v.FolderId = id );
				return true;
			}
			return false;
		}
	}
}

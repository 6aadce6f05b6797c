/*
 * Opens the file screen for file links on two hosts whose path is '/files/' plus an 8-character
 * alphanumeric id, followed by '<', whitespace or a line end. Group 4 becomes the view model's Id.
 */
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using App.Core.AppScheme;
using TelleTix.ViewModels.WmFiles;

namespace TelleTix.Core
{
	public class WmFileFileLinkHandler : LinkHandler
	{
		private const string LinkPattern = @"(\s*|^)(https:\/\/(files\.beta\.example|files\.gamma\.example))\/files\/([a-zA-Z0-9]{8})(<|\s|$)";
		/// <summary>
		/// Matches the same 8-character id under '/f/' or '/files/' on a third host, also captured
		/// in group 4.
		/// </summary>
		private const string DownloadRuLinkPattern = @"(\s*|^)(https:\/\/files\.delta\.example)\/(f|files)\/([a-zA-Z0-9]{8})(<|\s|$)";

		public static readonly Regex Link = new Regex( LinkPattern, RegexOptions.IgnoreCase | RegexOptions.Multiline );
		public static readonly Regex DownloadRuLink = new Regex( DownloadRuLinkPattern, RegexOptions.IgnoreCase | RegexOptions.Multiline );

		protected override async Task< bool > HandleImpl( LinkData data ) 
		{
			var m = Link.Match( data.Url );
			if( m.Success ) 
			{
				var id = m.Groups[4].Value;
				await Navigation.PushAsync<FileViewModel>( ( v, page ) => v.Id = id );
				return true;
			}
			return false;
		}
	}
}

/*
 * Recognizes event and comment links on three event hosts and opens the discussion screen for the
 * event they name. HandleImpl tries the five patterns in array order, each first against the raw
 * URL and then against its URL-decoded form, and stops at the first match. Group 4 of every
 * pattern holds the event id, and group 5 holds the comment id only in the two comment patterns.
 * When the current screen already shows that event, it scrolls in place instead of pushing a new
 * page.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using App.Core.AppScheme;
using TelleTix.ViewModels.CaldeTor;

namespace TelleTix.Core
{
	public class CaldeTorCommentLinkHandler : LinkHandler
	{
		/// <summary>
		/// The last captured part must be followed by whitespace or a line end, so '/comment/7x'
		/// does not match. Multiline lets ^ and $ work at line boundaries inside a longer text.
		/// </summary>
		private const string CommentLinkPattern = @"(\s*|^)(https:\/\/(events\.alpha\.example|events\.beta\.example|events\.gamma\.example))\/group\/event\/(\d+)\/#\/comment\/(\d+)(\s|$)";
		private const string CommentLinkPattern2 = @"(\s*|^)(https:\/\/(events\.alpha\.example|events\.beta\.example|events\.gamma\.example))\/event\/(\d+)\/#\/comment\/(\d+)(\s|$)";
		private const string EventLinkPattern = @"(\s*|^)(https:\/\/(events\.alpha\.example|events\.beta\.example|events\.gamma\.example))\/group\/event\/(\d+)\/#(\/)?(\w)*(\s|$)";
		private const string EventLinkPattern2 = @"(\s*|^)(https:\/\/(events\.alpha\.example|events\.beta\.example|events\.gamma\.example))\/group\/event\/(\d+)(\/)?(\s|$)";
		private const string EventLinkPattern3 = @"(\s*|^)(https:\/\/(events\.alpha\.example|events\.beta\.example|events\.gamma\.example))\/event\/(\d+)(\/)?(\s|$)";

		public static readonly Regex CommentLink = new Regex( CommentLinkPattern, RegexOptions.IgnoreCase | RegexOptions.Multiline );
		public static readonly Regex CommentLink2 = new Regex( CommentLinkPattern2, RegexOptions.IgnoreCase | RegexOptions.Multiline );

		/* ссылки событий */
		public static readonly Regex EventLink = new Regex( EventLinkPattern, RegexOptions.IgnoreCase | RegexOptions.Multiline );
		public static readonly Regex EventLink2 = new Regex( EventLinkPattern2, RegexOptions.IgnoreCase | RegexOptions.Multiline );
		public static readonly Regex EventLink3 = new Regex( EventLinkPattern3, RegexOptions.IgnoreCase | RegexOptions.Multiline );

		private static readonly Regex[] Regexes = new[] { CommentLink, CommentLink2, EventLink, EventLink2, EventLink3 };

		protected override async Task< bool > HandleImpl( LinkData data ) 
		{
			string url1 = data.Url;
			// Lets encoded forms match: '.../event/42/%23/comment/7' decodes to
			// '.../event/42/#/comment/7'.
			string url2 = WebUtility.UrlDecode(data.Url);
			foreach( var regex in Regexes )
			{
				var match = regex.Match(url1);
				if( !match.Success )
				{
					match = regex.Match(url2);
				}

				if( match.Success )
				{
					// A digit run larger than int.MaxValue makes int.Parse throw.
					var eventId = int.Parse( match.Groups[4].Value );
					int commentId = 0;
					// In the event-only patterns, group 5 is the optional slash, so TryParse fails
					// and leaves commentId at 0.
					if( match.Groups.Count > 5 )
						int.TryParse(match.Groups[5].Value, out commentId);

					var discussionVm = Navigation.Current as DiscussionViewModel;
					// A link to the event already on screen only scrolls when it carries a comment
					// id, and either way it counts as handled.
					if( discussionVm != null && discussionVm.EventId == eventId ) 
					{
						if( commentId > 0 )
							discussionVm.ScrollToComment(commentId, animate:true);
					} 
					else
					{
						await Navigation.PushAsync<DiscussionViewModel>( ( vm, p ) => 
						{
							vm.EventId = eventId;
							vm.AutoScrollCommentId = commentId;
						} ).ConfigureAwait(false);
					}
					return true;
				}
			}
			return false;
		}
	}
}

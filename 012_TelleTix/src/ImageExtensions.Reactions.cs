using IO.Swagger.Model;
using TalvoTor.Api.Core.CaldeTor;
using Xamarin.Forms;

namespace TelleTix
{
	/// <summary>
	/// The pictures of the events' reactions (the events service serves one per reaction number)
	/// and of an answered group offer.
	/// </summary>
	public static partial class ImageExtensions
	{
		private const string ReactionIconUrl = "https://events.paynet.example/img/reactions/";

		public static string GetReactionIconUri(int reaction) => ReactionIconUrl + reaction + ".png";

		public static ImageSource GetIcon(this UserReactionType reaction) => FromUrl(GetReactionIconUri((int)reaction));

		public static ImageSource GetActionIcon(this UserReactionType reaction) => reaction.GetIcon();

		/// <summary>
		/// Accepted or rejected, as the user answered the offer; null while unanswered.
		/// </summary>
		public static ImageSource GetReactionImage(this TalvoTorWebModelsCaldeTorNotificationViewModel n)
		{
			switch (n.Reaction)
			{
				case TalvoTorWebModelsCaldeTorNotificationViewModel.ReactionEnum._1:
					return ImageHelper.Actions.AuthAccept;
				case TalvoTorWebModelsCaldeTorNotificationViewModel.ReactionEnum._2:
					return ImageHelper.Actions.AuthReject;
				default:
					return null;
			}
		}
	}
}

using IO.Swagger.Model;

namespace TelleTix.Extensions
{
	/// <summary>
	/// The name a correspondent is shown under: the nick when there is one, else the WMID.
	/// </summary>
	public static class GetCorrTextExtensions
	{
		public static string GetCorrText(this string wmid, string nick)
		{
			// "n/a" is the server's placeholder for an unset nick.
			return string.IsNullOrWhiteSpace(nick) || nick == "n/a" ? wmid : nick;
		}

		public static string GetCorrText(this TalvoTorWebModelsCaldeTorUserFriendPublicDataViewModel p)
			=> p.Wmid.GetCorrText(p.Nickname);

		public static string GetCorrText(this TalvoTorWebModelsEscrowContract p) => p.CorrWmid.GetCorrText(p.CorrNick);

		public static string GetCorrText(this TalvoTorWebModelsEscrowDeal p) => p.CorrWmid.GetCorrText(p.CorrNick);
	}
}

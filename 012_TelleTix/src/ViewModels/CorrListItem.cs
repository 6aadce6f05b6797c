using System.Threading.Tasks;
using IO.Swagger.Model;
using TelleTix.Extensions;

namespace TelleTix.ViewModels
{
	/// <summary>
	/// A correspondent's row: the avatar, the nick (or the WMID when there is none) and the WMID
	/// under it; a tap opens the correspondent's card unless the list sets another command.
	/// </summary>
	public class CorrListItem : DetailsListItemBase
	{
		public TalvoTorWebModelsCorrespondentsCorrespondent Item { get; }

		public string Wmid => Item.Wmid;

		public string Nick => Item.Nick;

		public CorrListItem(TalvoTorWebModelsCorrespondentsCorrespondent p)
		{
			Item = p;
			ImagePath = p.GetIcon();
			FormattedTextFunc = () => p.GetCorrListItemTitle();
			Details = p.Wmid;
		}

		/// <summary>
		/// Whether the WMID or the nick holds the search text, given trimmed and upper-cased.
		/// </summary>
		public bool IsMatch(string normalized)
		{
			return (Wmid?.Contains(normalized) ?? false)
				|| (Nick?.ToUpperInvariant().Contains(normalized) ?? false);
		}

		protected override Task Navigate()
		{
			return Navigation.PushAsync<CorrDetailsIndex>((v, page) => v.Wmid = Wmid, false);
		}

		public override bool Equals(object obj)
		{
			return obj is CorrListItem c && c.Wmid == Wmid && c.Nick == Nick && base.Equals(c);
		}

		public override int GetHashCode()
		{
			return 0;
		}
	}
}

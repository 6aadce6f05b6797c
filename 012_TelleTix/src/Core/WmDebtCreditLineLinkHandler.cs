using System.Text.RegularExpressions;
using System.Threading.Tasks;
using App.Core.AppScheme;
using TelleTix.ViewModels.WmDebt;
using TalvoTor.Api.Core.WmDebt;

namespace TelleTix.Core
{
	/// <summary>
	/// Opens the credit line with a contact from a debt site link
	/// "https://debt.example/creditline/{wmid}", where "?type=1" names the line the user lends on
	/// and no type (or 0) the line the user borrows on.
	/// </summary>
	public class WmDebtCreditLineLinkHandler : LinkHandler
	{
		public static readonly Regex Link = new Regex( @"^https:\/\/debt\.example\/creditline\/(\d{12})\/?(?:\?type=([01]))?$", RegexOptions.IgnoreCase );

		protected override async Task< bool > HandleImpl( LinkData data )
		{
			var m = Link.Match( data.Url.Trim() );
			if( !m.Success )
			{
				return false;
			}

			var type = m.Groups[2].Value == "1" ? CreditOperationTypes.Lend : CreditOperationTypes.Borrow;
			await Navigation.PushAsync< CreditLine >( ( v, page ) =>
			{
				v.Wmid = m.Groups[1].Value;
				v.Type = type;
			} );
			return true;
		}
	}
}

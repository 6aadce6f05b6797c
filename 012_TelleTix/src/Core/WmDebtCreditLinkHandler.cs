using System.Text.RegularExpressions;
using System.Threading.Tasks;
using App.Core.AppScheme;
using TelleTix.ViewModels.WmDebt;

namespace TelleTix.Core
{
	/// <summary>
	/// Opens a loan's details from a debt site link "https://debt.example/credit/{id}".
	/// </summary>
	public class WmDebtCreditLinkHandler : LinkHandler
	{
		public static readonly Regex Link = new Regex( @"^https:\/\/debt\.example\/credit\/(\d{1,9})\/?$", RegexOptions.IgnoreCase );

		protected override async Task< bool > HandleImpl( LinkData data )
		{
			var m = Link.Match( data.Url.Trim() );
			if( !m.Success )
			{
				return false;
			}

			var id = int.Parse( m.Groups[1].Value );
			await Navigation.PushAsync< Loan >( ( v, page ) => v.Id = id );
			return true;
		}
	}
}

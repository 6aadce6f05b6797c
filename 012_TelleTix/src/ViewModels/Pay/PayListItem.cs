using System.Linq;

namespace TelleTix.ViewModels.Pay
{
	/// <summary>
	/// A row of the payment lists (services, market sections, coupons). Each row keeps the
	/// upper-cased texts it can be found by; the lists search them with the normalized search value.
	/// </summary>
	public abstract class PayListItem : DetailsListItemBase
	{
		protected string[] _searchables;

		public bool IsMatch(string sv)
		{
			return _searchables != null && _searchables.Any(z => z.Contains(sv));
		}
	}
}

using System.Linq;
using System.Threading.Tasks;
using IO.Swagger.Model;
using TalvoTor.Api.Core.Telepay;
using TelleTix.ViewModels.Telepay;

namespace TelleTix.ViewModels.Pay
{
	/// <summary>
	/// A provider row of the pay-for-services search: the provider alone, the provider found for
	/// an account (a phone number), or a saved template of that provider. A tap opens the payment
	/// form filled from what the row holds.
	/// </summary>
	public class AvatarPayListItem : OperatorListItemBase
	{
		private readonly string _account;
		private readonly TalvoTorWebModelsTelepayPaymentTemplate _template;

		public AvatarPayListItem(ShortContractor contractor) : base(contractor)
		{
		}

		public AvatarPayListItem(string account, ShortContractor contractor) : base(contractor)
		{
			_account = account;
			Details = account;
		}

		public AvatarPayListItem(TalvoTorWebModelsTelepayPaymentTemplate template, ShortContractor contractor) : base(contractor)
		{
			_template = template;
			Text = template.Name;
			Details = template.Account ?? Resx.SR.Telepay_Pay_NotSet;
			_searchables = _searchables.Concat(new[] { template.Name, template.Account })
				.Where(x => !string.IsNullOrEmpty(x))
				.Select(x => x.ToUpperInvariant())
				.ToArray();
		}

		protected override Task Navigate() =>
			Navigation.PushAsync<Telepay.Pay>((vm, page) => vm.PayDataSource =
				_template != null ? new PayDataSource(_template) : new PayDataSource(Contractor.Id, _account));
	}
}

using System.Threading.Tasks;
using Api.Core;
using DynamicData;
using IO.Swagger.Model;
using TelleTix.Core.Model;
using TelleTix.Extensions;

namespace TelleTix.ViewModels.WmDebt
{
	/// <summary>
	/// The repayments of one loan (Id), as the loan's payments data source holds them.
	/// </summary>
	public class LoanPaymentsModel : Models.Model
	{
		private readonly QuaritroUserModel _user;

		public LoanPaymentsModel(QuaritroUserModel user)
		{
			_user = user;
		}

		public int Id { get; set; }

		public SourceList<TalvoTorWebModelsWmDebtCreditPayment> Payments { get; } = new SourceList<TalvoTorWebModelsWmDebtCreditPayment>();

		public override async Task Load(ApiRequestMode mode)
		{
			var ds = _user.WmDebt.GetCreditPayments(Id);
			await ds.Load(mode).ConfigureAwait(false);
			Payments.Update(ds.Items);
		}
	}
}

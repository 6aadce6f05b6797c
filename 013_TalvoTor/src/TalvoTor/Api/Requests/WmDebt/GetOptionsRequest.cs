/*
 * Fetches the WmDebt options model with a parameterless call, so every instance sends the same
 * request.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.WmDebt
{
	public class GetOptionsRequest : ApiRequestContext<TalvoTorWebModelsWmDebtOptionsModel, IWmDebtApi>, IRetriableRequest
	{
		public override Task<TalvoTorWebModelsWmDebtOptionsModel> Execute(IWmDebtApi api)
		{
			return api.WmDebtGetOptionsAsync();
		}
	}
}

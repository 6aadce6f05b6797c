/*
 * Looks up the default bank for a phone number through the Sbp API. Phone has no access modifier,
 * so it is private and can be set only through the constructor.
 */
using System.Threading.Tasks;

using Api.Core;

using IO.Swagger.Api;
using IO.Swagger.Model;

using Result = IO.Swagger.Model.TalvoTorWebModelsSbpBankModel;

namespace TalvoTor.Api.Requests.Sbp
{
	public class GetDefaultBankRequest : ApiRequestContext<Result, ISbpApi>, IRetriableRequest
	{
		string Phone { get; set; }

		public GetDefaultBankRequest (string phone)
		{
			Phone = phone;
		}
		#region implemented abstract members of ApiRequestContext

		public override Task<Result> Execute (ISbpApi api)
		{
			return api.SbpGetDefaultBankAsync (Phone);
		}

		#endregion
	}
}

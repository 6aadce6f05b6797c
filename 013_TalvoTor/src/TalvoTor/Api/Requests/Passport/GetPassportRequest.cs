/*
 * Loads the passport model from the passport API with no arguments, passing the client's task
 * straight through without awaiting or changing it.
 */
using System.Threading.Tasks;

using Api.Core;

using IO.Swagger.Api;
using IO.Swagger.Model;

using Result = IO.Swagger.Model.TalvoTorWebModelsPassportPassportModel;

namespace TalvoTor.Api.Requests.Passport
{
	public class GetPassportRequest : ApiRequestContext<Result, IPassportApi>, IRetriableRequest
	{
		#region implemented abstract members of ApiRequestContext
		public override Task<Result> Execute (IPassportApi api)
		{
			return api.PassportGetAsync ();
		}
		#endregion
	}
}

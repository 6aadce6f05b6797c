/*
 * Retrieves the list of countries from the passport API. The request takes no parameters, and
 * Execute returns the client's task directly, so the list arrives just as the client produces it.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Api.Core;

using IO.Swagger.Api;
using IO.Swagger.Model;

using Result = System.Collections.Generic.List<IO.Swagger.Model.TalvoTorWebModelsTelepayCountry>;

namespace TalvoTor.Api.Requests.Passport
{
	public class GetCountriesRequest : ApiRequestContext<Result, IPassportApi>, IRetriableRequest
	{
		#region implemented abstract members of ApiRequestContext
		public override Task<Result> Execute (IPassportApi api)
		{
			return api.PassportGetCountriesAsync ();
		}
		#endregion
	}
}

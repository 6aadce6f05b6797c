/*
 * Loads the list of Telepay payment templates. The alias Parameters is in fact the result type: a
 * list of payment templates, returned straight from the client.
 */
using System.Threading.Tasks;

using Api.Core;

using IO.Swagger.Api;
using IO.Swagger.Model;

using Parameters = System.Collections.Generic.List<IO.Swagger.Model.TalvoTorWebModelsTelepayPaymentTemplate>;

namespace TalvoTor.Api.Requests.Telepay
{
	public class GetTelepayTemplatesRequest : ApiRequestContext<Parameters, ITelepayApi>, IRetriableRequest
	{
		#region implemented abstract members of ApiRequestContext
		public override Task<Parameters> Execute (ITelepayApi api)
		{
			return api.TelepayGetPaymentTemplatesAsync ();
		}
		#endregion
	}
}

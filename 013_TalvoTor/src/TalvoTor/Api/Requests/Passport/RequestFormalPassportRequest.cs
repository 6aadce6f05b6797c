/*
 * Submits a formal passport request model to the passport API. It derives from the non-generic
 * ApiRequestContext, so it yields no value and implements ExecuteImpl, whose task completes when
 * the client call does.
 */
using System.Threading.Tasks;

using Api.Core;

using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.Passport
{
	public class RequestFormalPassportRequest : ApiRequestContext<IPassportApi>
	{
		public TalvoTorWebModelsPassportRequestFormalPassportModel Model { get; set; }

		public RequestFormalPassportRequest (TalvoTorWebModelsPassportRequestFormalPassportModel model)
		{
			Model = model;
		}

		#region implemented abstract members of ApiRequestContext

		public override Task ExecuteImpl (IPassportApi api)
		{
			return api.PassportRequestFormalPassportAsync (Model);
		}
		#endregion
	}
}

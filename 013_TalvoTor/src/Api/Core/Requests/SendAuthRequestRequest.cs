/*
 * Creates an authorization request to a WMID, stating which data to include.
 */
using System.Threading.Tasks;
using Api.Portable.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace Api.Core.Requests
{
	public class SendAuthRequestRequest : ApiRequestContext<long, IAuthRequestsApi>
	{
		public string Wmid { get; set; }

		public AuthorizationRequestIncludeData IncludeData { get; set; }

		public SendAuthRequestRequest(string wmid, AuthorizationRequestIncludeData incData)
		{
			Wmid = wmid;
			IncludeData = incData;
		}

		/// <summary>
		/// Only the new request's id is returned to the caller; the rest of the create result is
		/// dropped.
		/// </summary>
		public override async Task<long> Execute(IAuthRequestsApi api)
		{
			var reqModel = new TalvoTorWebModelsAuthRequestsAuthorizationRequestModel
			{
				Wmid = Wmid,
				IncludeData = (TalvoTorWebModelsAuthRequestsAuthorizationRequestModel.IncludeDataEnum)IncludeData
			};

			// ConfigureAwait(false) lets the rest of the method run without returning to the
			// caller's synchronization context.
			var result = await api.AuthRequestsCreateAsync(reqModel).ConfigureAwait(false);

			return result.Id;
		}
	}
}

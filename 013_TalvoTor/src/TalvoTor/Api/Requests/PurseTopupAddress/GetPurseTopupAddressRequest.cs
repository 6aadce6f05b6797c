/*
 * Reads an existing purse top-up address by name and returns its model. It mirrors the create
 * request but calls the get endpoint, and it implements IRetriableRequest, which the create
 * request does not.
 */
using System.Threading.Tasks;

using Api.Core;

using IO.Swagger.Api;
using IO.Swagger.Model;

using Result = IO.Swagger.Model.TalvoTorWebModelsPurseTopupAddressPurseTopupAddress;

namespace TalvoTor.Api.Requests.PurseTopupAddress
{
	public class GetPurseTopupAddressRequest : ApiRequestContext<Result, IPurseTopupAddressApi>, IRetriableRequest
	{
		public string Name { get; set; }

		public GetPurseTopupAddressRequest (string name)
		{
			Name = name;
		}

		#region implemented abstract members of ApiRequestContext
		public override Task<Result> Execute (IPurseTopupAddressApi api)
		{
			return api.PurseTopupAddressGetAsync (Name);
		}
		#endregion
	}
}

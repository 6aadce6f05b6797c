/*
 * Asks the purse top-up address API to create an address under the given name and returns the
 * resulting address model. The name is the only input and is sent unchanged when Execute runs.
 */
using System.Threading.Tasks;

using Api.Core;

using IO.Swagger.Api;
using IO.Swagger.Model;

using Result = IO.Swagger.Model.TalvoTorWebModelsPurseTopupAddressPurseTopupAddress;

namespace TalvoTor.Api.Requests.PurseTopupAddress
{
	public class CreatePurseTopupAddressRequest : ApiRequestContext<Result, IPurseTopupAddressApi>
	{
		public string Name { get; set; }

		public CreatePurseTopupAddressRequest (string name)
		{
			Name = name;
		}
		#region implemented abstract members of ApiRequestContext

		public override Task<Result> Execute (IPurseTopupAddressApi api)
		{
			return api.PurseTopupAddressCreateAsync (Name);
		}
		#endregion
	}
}

/*
 * Deletes a pseudo purse identified by a system id and a name. The client call takes the name
 * first and the system id second, the reverse of the constructor's parameter order.
 */
using System.Threading.Tasks;

using Api.Core;

using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.Purses
{
	public class DeletePseudoPurseRequest : ApiRequestContext<IPursesApi>
	{
		public int SystemId { get; set; }
		public string Name { get; set; }

		public DeletePseudoPurseRequest (int systemId, string name)
		{
			SystemId = systemId;
			Name = name;
		}
		#region implemented abstract members of ApiRequestContext
		public override Task ExecuteImpl (IPursesApi api)
		{
			return api.PursesDeletePseudoPurseAsync (Name, SystemId);
		}
		#endregion
	}
}

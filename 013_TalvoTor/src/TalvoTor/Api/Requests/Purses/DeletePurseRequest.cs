/*
 * Deletes a purse by its integer id. The request yields no value, and its task completes when the
 * client's delete call completes.
 */
using System.Threading.Tasks;

using Api.Core;

using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.Purses
{
	public class DeletePurseRequest : ApiRequestContext<IPursesApi>
	{
		public int Id { get; set; }

		public DeletePurseRequest (int id)
		{
			Id = id;
		}

		#region implemented abstract members of ApiRequestContext

		public override Task ExecuteImpl (IPursesApi api)
		{
			return api.PursesDeleteAsync (Id);
		}
		#endregion
	}
}

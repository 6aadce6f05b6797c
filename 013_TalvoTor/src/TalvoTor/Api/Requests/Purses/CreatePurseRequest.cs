/*
 * Creates a purse from a model and reduces the API's response to its Id, converted to Result,
 * which is an alias for System.Int32.
 */
using System.Threading.Tasks;

using Api.Core;
using Api.Core.Extensions;

using IO.Swagger.Api;
using IO.Swagger.Model;

using Result = System.Int32;

namespace TalvoTor.Api.Requests.Purses
{
	public class CreatePurseRequest : ApiRequestContext<Result, IPursesApi>
	{
		public TalvoTorWebModelsPursesCreateModel Model { get; set; }

		public CreatePurseRequest (TalvoTorWebModelsPursesCreateModel model)
		{
			Model = model;
		}

		#region implemented abstract members of ApiRequestContext

		public override async Task<Result> Execute (IPursesApi api)
		{
			// ConfigureAwait(false) resumes after the call without capturing the caller's
			// synchronization context. The explicit cast on the next line converts Id to Int32.
			var result = (await api.PursesPostAsync (Model).ConfigureAwait (false));

			return (Result)result.Id;
		}
		#endregion
	}
}

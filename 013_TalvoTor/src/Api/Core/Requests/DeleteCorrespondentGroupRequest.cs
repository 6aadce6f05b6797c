/*
 * Holds a correspondent group id and, when executed, asks the correspondent-group API to delete
 * that group, returning no result.
 */
using System;
using System.Threading.Tasks;
using IO.Swagger.Api;

namespace Api.Core.Requests
{
	public class DeleteCorrespondentGroupRequest : ApiRequestContext<ICorrespondentGroupApi>
	{
		public Guid GroupId { get; set; }

		public DeleteCorrespondentGroupRequest(Guid groupId)
		{
			GroupId = groupId;
		}

		public override Task ExecuteImpl(ICorrespondentGroupApi api)
		{
			return api.CorrespondentGroupDeleteAsync(GroupId);
		}
	}
}

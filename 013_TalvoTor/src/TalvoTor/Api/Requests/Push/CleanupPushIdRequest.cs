/*
 * Deletes a push registration id for a given user and type through the push cleanup API. The three
 * values are passed in constructor order, and Type is a plain int sent without any check.
 */
using System.Threading.Tasks;

using Api.Core;

using IO.Swagger.Api;

namespace TalvoTor.Api.Requests.Push
{
	public class CleanupPushIdRequest : ApiRequestContext<IPushCleanupApi>
	{
		public string RegId { get; set; }
		public string User { get; set; }
		public int Type { get; set; }

		public CleanupPushIdRequest (string regId, string user, int type)
		{
			RegId = regId;
			User = user;
			Type = type;
		}

		#region implemented abstract members of ApiRequestContext

		public override Task ExecuteImpl (IPushCleanupApi api)
		{
			return api.PushCleanupDeleteRegistrationIdAsync (RegId, User, Type);
		}

		#endregion
	}
}

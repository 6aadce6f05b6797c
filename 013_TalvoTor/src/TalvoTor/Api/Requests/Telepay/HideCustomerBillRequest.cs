/*
 * Hides a customer bill by id. The constructor does not set Unsubscribe, so it stays false unless
 * it is assigned before ExecuteImpl runs.
 */
using System.Threading.Tasks;

using Api.Core;

using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.Telepay
{
	public class HideCustomerBillRequest: ApiRequestContext<ITelepayApi>
	{
		public int Id { get; set; }
		public bool Unsubscribe { get; set; }

		public HideCustomerBillRequest (int id)
		{
			Id = id;
		}

		#region implemented abstract members of ApiRequestContext

		public override Task ExecuteImpl (ITelepayApi api)
		{
			return api.TelepayHideCustomerBillAsync (Id, Unsubscribe);
		}

		#endregion
	}
}

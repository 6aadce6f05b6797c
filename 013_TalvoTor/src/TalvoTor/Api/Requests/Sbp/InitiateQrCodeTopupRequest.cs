/*
 * Creates a QR code for topping up a purse. The constructor takes the purse and then the model,
 * but the client call receives the model first and the purse second, so keep that order if either
 * signature changes.
 */
using System.Threading.Tasks;

using Api.Core;

using IO.Swagger.Api;
using IO.Swagger.Model;

using Result = IO.Swagger.Model.TalvoTorWebModelsSbpCreateQrCodeResultModel;

namespace TalvoTor.Api.Requests.Sbp
{
	public class InitiateQrCodeTopupRequest : ApiRequestContext<Result, ISbpApi>
	{
		public TalvoTorWebModelsSbpCreateQrCodeModel Model { get; set; }
		public string Purse { get; set; }

		public InitiateQrCodeTopupRequest (string purse, TalvoTorWebModelsSbpCreateQrCodeModel model)
		{
			Purse = purse;
			Model = model;
		}
		#region implemented abstract members of ApiRequestContext

		public override Task<Result> Execute (ISbpApi api)
		{
			return api.SbpCreateQrCodeAsync (Model, Purse);
		}

		#endregion
	}
}

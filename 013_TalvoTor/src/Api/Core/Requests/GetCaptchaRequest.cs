/*
 * Fetches a captcha from the captcha API as an initiate result; Version stays 0 unless set before
 * execution. It is marked IRetriableRequest.
 */
using System.Threading.Tasks;
using Api.Portable.Extensions;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace Api.Core.Requests
{
	public class GetCaptchaRequest : ApiRequestContext<TalvoTorWebModelsConfirmationConfirmationInitiateResult, ICaptchaApi>, IRetriableRequest
	{
		public int Version { get; set; }

		public override Task<TalvoTorWebModelsConfirmationConfirmationInitiateResult> Execute(ICaptchaApi api)
		{
			return api.CaptchaGetAsync(Version);
		}
	}
}

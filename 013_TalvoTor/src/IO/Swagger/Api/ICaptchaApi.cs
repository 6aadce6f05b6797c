/*
 * Client contract for getting a captcha; the optional nullable int v defaults to null, and the
 * call returns a confirmation initiate result.
 */
using System.Threading.Tasks;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    public interface ICaptchaApi : IApiAccessor
    {
        Task<TalvoTorWebModelsConfirmationConfirmationInitiateResult> CaptchaGetAsync(int? v = null);
        Task<ApiResponse<TalvoTorWebModelsConfirmationConfirmationInitiateResult>> CaptchaGetAsyncWithHttpInfo(int? v = null);
    }
}

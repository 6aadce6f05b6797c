/*
 * Declares an asynchronous contract that adds a registration through a model and deletes one by
 * regId and an int type, each with a WithHttpInfo twin returning ApiResponse<object>.
 */
using System.Threading.Tasks;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api {
	public interface IPushApi : IApiAccessor {
        Task PushAddRegistrationIdAsync (TalvoTorWebModelsPushAddRegistrationIdModel model);
        Task<ApiResponse<object>> PushAddRegistrationIdAsyncWithHttpInfo (TalvoTorWebModelsPushAddRegistrationIdModel model);
        Task PushDeleteRegistrationIdAsync (string regId, int type);
        Task<ApiResponse<object>> PushDeleteRegistrationIdAsyncWithHttpInfo (string regId, int type);
    }
}

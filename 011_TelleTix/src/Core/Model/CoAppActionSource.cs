/*
 * Routes two co-app calls through the stored user model's Execute against ICoAppApi: Initiate
 * builds a request from a URL and yields auth details, and Complete uses an operation id and
 * yields a pairing result.
 */
using System.Threading.Tasks;
using Api.Core;
using Api.Core.Requests;
using IO.Swagger.Api;
using IO.Swagger.Model;
using TalvoTor.Api.Requests.CoApp;

namespace TelleTix.Core.Model
{
    public class CoAppActionSource
    {
        private readonly QuaritroUserModel _user;

        public CoAppActionSource(QuaritroUserModel user)
        {
            _user = user;
        }

        public Task<TalvoTorWebModelsCoAppCoAppAuthDetailsModel> Initiate(string url)
        {
            return _user.Execute<TalvoTorWebModelsCoAppCoAppAuthDetailsModel, ICoAppApi>(
                new InitiateRequest(url));
        }

        /// <summary>
        /// Awaits without resuming on the captured context, unlike Initiate, which hands back the
        /// user model's task as is.
        /// </summary>
        public async Task<TalvoTorWebModelsCoAppCoAppPairingResult> Complete(System.Guid operationId)
        {
            return await _user.Execute<TalvoTorWebModelsCoAppCoAppPairingResult, ICoAppApi>(
                new CompleteRequest(operationId)).ConfigureAwait(false);
        }
    }
}

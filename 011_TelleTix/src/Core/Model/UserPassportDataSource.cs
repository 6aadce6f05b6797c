/*
 * Wraps the signed-in user's passport. The base class is given a loader that fetches the passport
 * model through the passport API. The service-cancellation calls (details, initiate and complete)
 * go straight to the user's Execute and never touch the cache. Uploading a document is the only
 * call here that invalidates the cached passport afterwards.
 */
using App.Core.Model;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using TelleTix.Core.Caching;
using System.Threading.Tasks;
using System.Net.Http;
using TalvoTor.Api.Core.FormalPassport;
using TalvoTor.Api.Requests.Passport;
using TalvoTor.Api.Requests.ServiceCancellation;

namespace TelleTix.Core.Model
{
    public class UserPassportDataSource : CacheableItemDataSource<TalvoTorWebModelsPassportPassportModel>
    {
        public UserPassportDataSource(IAsyncCache cache, QuaritroUserModel user)
            : base(cache, user, (a, m) => a.Execute<TalvoTorWebModelsPassportPassportModel, IPassportApi>(new GetPassportRequest())) { }

        public Task<TalvoTorWebModelsServiceCancellationDetailsModel> GetServiceCancellationDetails()
        {
            return this.User.Execute<TalvoTorWebModelsServiceCancellationDetailsModel, IServiceCancellationApi>(new GetDetailsRequest());
        }

        public Task<TalvoTorWebModelsInitiateTransactionResult> InitiateServiceCancellation()
        {
            return this.User.Execute<TalvoTorWebModelsInitiateTransactionResult, IServiceCancellationApi>(new InitiateRequest());
        }

        public Task Complete(System.Guid operationId)
        {
            return this.User.Execute<IServiceCancellationApi>(new CompleteRequest(operationId));
        }

        public async Task UploadDocument(byte[] data, string fileName, UploadDocumentType type)
        {
            await this.User.Execute<IPassportApi>(new UploadDocumentRequest(data, fileName, type)).ConfigureAwait(false);
            // Invalidation runs only after the upload has been awaited without error. If Execute
            // throws, the cached passport is left as it was.
            this.InvalidateCache();
        }
    }
}

using System;
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.WmToPhone
{
    /// <summary>
    /// Fetches the details of a WmToPhone transaction by an operation Guid held in the base class.
    /// The request is marked IRetriableRequest.
    /// </summary>
    public class WmToPhoneGetDetailsRequest
        : OperationIdApiRequest<TalvoTorWebModelsWmToPhoneTransDetailsModel, IWmToPhoneApi>,
            IRetriableRequest
    {
        public WmToPhoneGetDetailsRequest(Guid operationId) : base(operationId) { }

        /// <summary>
        /// Calls WmToPhoneGetAsync with OperationId and returns the transaction details model.
        /// </summary>
        public override Task<TalvoTorWebModelsWmToPhoneTransDetailsModel> Execute(
            IWmToPhoneApi api) =>
            api.WmToPhoneGetAsync(OperationId);
    }
}

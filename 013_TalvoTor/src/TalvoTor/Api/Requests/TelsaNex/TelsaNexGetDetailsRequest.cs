/*
 * Fetches the details of a TelsaNex operation by Guid. The OperationIdApiRequest base holds the
 * id, and the request is marked IRetriableRequest.
 */
using System;
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.TelsaNex
{
    public class TelsaNexGetDetailsRequest
        : OperationIdApiRequest<TalvoTorWebModelsTelsaNexDetailsModel, ITelsaNexApi>, IRetriableRequest
    {
        public TelsaNexGetDetailsRequest(Guid operationId) : base(operationId) { }


        /// <summary>
        /// Uses the OperationId property from the base class.
        /// </summary>
        public override Task<TalvoTorWebModelsTelsaNexDetailsModel> Execute(
            ITelsaNexApi api) =>
            api.TelsaNexGetDetailsAsync(OperationId);
    }
}

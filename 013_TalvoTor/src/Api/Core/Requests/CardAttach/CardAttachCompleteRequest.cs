/*
 * Wraps one card-attach completion call: the constructor stores an operation id, and ExecuteImpl
 * hands it to CardAttachCompleteAsync, returning a Task that yields no result value.
 */
using System;
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Client;

namespace Api.Core.Requests.CardAttach
{
    public class CardAttachCompleteRequest : ApiRequestContext<ICardAttachApi>
    {
        public Guid OperationId { get; set; }

        public CardAttachCompleteRequest(Guid operationId)
        {
            OperationId = operationId;
        }

        public override Task ExecuteImpl(ICardAttachApi api)
        {
            return api.CardAttachCompleteAsync(OperationId);
        }
    }
}

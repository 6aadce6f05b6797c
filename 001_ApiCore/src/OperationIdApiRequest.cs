/*
 * Base for requests keyed by the Guid of an operation; the constructor stores that Guid unchanged
 * in OperationId, which stays settable afterwards.
 */
using System;

namespace Api.Core
{
    public abstract class OperationIdApiRequest<T, TApi> : ApiRequestContext<T, TApi>
        where TApi : class
    {
        protected OperationIdApiRequest(Guid operationId)
        {
            OperationId = operationId;
        }

        /// <summary>
        /// Запрашиваемый идентификатор исполняемой операции
        /// </summary>
        public Guid OperationId { get; set; }
    }
}

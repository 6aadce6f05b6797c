/*
 * Base for requests that target one entity by a numeric id, stored as given by the constructor.
 */
namespace Api.Core
{
    public abstract class IdApiRequest<T, TApi> : ApiRequestContext<T, TApi>
    where TApi : class
    {
        protected IdApiRequest(long id)
        {
            Id = id;
        }

        /// <summary>
        /// Запрашиваемый идентификатор
        /// </summary>
        public long Id { get; set; }
    }
}

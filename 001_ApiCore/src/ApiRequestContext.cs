using System.Threading.Tasks;

namespace Api.Core
{
    /// <summary>
    ///  базовый класс для описания запросов
    /// </summary>
    /// <typeparam name="TResult">тип результата выполнения</typeparam>
    /// <typeparam name="TApi">тип API, в котором будет выполняться запрос</typeparam>
    public abstract class ApiRequestContext<TResult, TApi> : ApiRequestContextBase
    {
        protected ApiRequestContext() { }

        /// <summary>
        /// Implementations perform the call against the given API and return its value; Result is
        /// not filled here.
        /// </summary>
        public abstract Task<TResult> Execute(TApi api);

        /// <summary>
        /// результат выполнения запроса
        /// </summary>
        public TResult Result { get; set; }
    }

    /// <summary>
    ///  базовый класс для описания запросов без возвращаемого значения
    /// </summary>
    /// <typeparam name="TApi">тип API, в котором будет выполняться запрос</typeparam>
    public abstract class ApiRequestContext<TApi> : ApiRequestContext<object, TApi>
    {
        /// <summary>
        /// Adapts a void request to the object-returning base, so callers always get null back
        /// after ExecuteImpl completes.
        /// </summary>
        public override async Task<object> Execute(TApi api)
        {
            await ExecuteImpl(api).ConfigureAwait(false);
            return null;
        }

        public abstract Task ExecuteImpl(TApi api);
    }
}

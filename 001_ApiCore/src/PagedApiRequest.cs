namespace Api.Core
{
    /// <summary>
    ///  базовый класс для описания постраничных запросов
    /// </summary>
    /// <typeparam name="T">тип результата выполнения</typeparam>
    /// <typeparam name="TApi">тип API, в котором будет выполняться запрос</typeparam>
    public abstract class PagedApiRequest<T, TApi> : ApiRequestContext<T, TApi>
    where TApi : class
    {
        /// <summary>
        /// Arguments are stored as given; no range check is made, so zero or negative page and size
        /// pass through.
        /// </summary>
        protected PagedApiRequest(int page, int pageSize)
        {
            PageSize = pageSize;
            Page = page;
        }

        /// <summary>
        /// Page size limitation
        /// </summary>
        public int PageSize { get; set; }

        /// <summary>
        /// Page number
        /// </summary>
        public int Page { get; set; }
    }
}

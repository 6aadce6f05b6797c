/*
 * Client contract for chat links: get one link by a long message id, or get a links model for a
 * wmid up to a todate DateTime. Each call has a WithHttpInfo variant.
 */
using System;
using System.Threading.Tasks;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    public interface IChatLinksApi : IApiAccessor
    {
        Task<TalvoTorWebModelsMessagesChatLinkModel> ChatLinksGetLinkAsync(long msgid);
        Task<ApiResponse<TalvoTorWebModelsMessagesChatLinkModel>> ChatLinksGetLinkAsyncWithHttpInfo(long msgid);
        Task<TalvoTorWebModelsMessagesChatLinksModel> ChatLinksGetLinksAsync(string wmid, DateTime todate);
        Task<ApiResponse<TalvoTorWebModelsMessagesChatLinksModel>> ChatLinksGetLinksAsyncWithHttpInfo(string wmid, DateTime todate);
    }
}

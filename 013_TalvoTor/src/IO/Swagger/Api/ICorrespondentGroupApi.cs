/*
 * Client contract for correspondent groups: create one from a model, list every group, delete one
 * by its Guid groupId, and move correspondents into a group by Guid with a move model. Only create
 * and list return data; delete and put return a plain Task.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    public interface ICorrespondentGroupApi : IApiAccessor
    {
        Task<TalvoTorWebModelsCorrespondentGroupCreateResult> CorrespondentGroupCreateAsync(TalvoTorWebModelsCorrespondentGroupCreateGroupModel model);
        Task<ApiResponse<TalvoTorWebModelsCorrespondentGroupCreateResult>> CorrespondentGroupCreateAsyncWithHttpInfo(TalvoTorWebModelsCorrespondentGroupCreateGroupModel model);
        Task CorrespondentGroupDeleteAsync(Guid groupId);
        Task<ApiResponse<object>> CorrespondentGroupDeleteAsyncWithHttpInfo(Guid groupId);
        Task<List<TalvoTorWebModelsCorrespondentGroupGroup>> CorrespondentGroupListAsync();
        Task<ApiResponse<List<TalvoTorWebModelsCorrespondentGroupGroup>>> CorrespondentGroupListAsyncWithHttpInfo();
        /// <summary>
        /// Put pairs the target groupId with a move model, and its WithHttpInfo form returns
        /// ApiResponse&lt;object&gt;.
        /// </summary>
        Task CorrespondentGroupPutAsync(Guid groupId, TalvoTorWebModelsCorrespondentGroupMoveToGroupModel model);
        Task<ApiResponse<object>> CorrespondentGroupPutAsyncWithHttpInfo(Guid groupId, TalvoTorWebModelsCorrespondentGroupMoveToGroupModel model);
    }
}

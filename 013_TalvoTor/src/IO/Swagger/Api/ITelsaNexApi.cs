/*
 * Declares the asynchronous contract for TelsaNex operations: queries, counter queries, rate
 * changes, splits, deletions, tools, trusted purses and transactions. Each operation has a plain
 * method and a WithHttpInfo twin that returns the ApiResponse wrapper. TelsaNexInitiateAsync and
 * TelsaNexInitiateQuickAsync both yield an InitiateTransactionResult. Completion and detail calls
 * are keyed by a Guid operationId rather than the int ids used elsewhere, which is why System is
 * imported.
 */
using System;
using IO.Swagger.Client;
using IO.Swagger.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IO.Swagger.Api
{
  
    public interface ITelsaNexApi : IApiAccessor
    {
        #region Asynchronous Operations
        /// <summary>
        /// Needs both the query id and the counterid, plus a body model; it returns no data.
        /// </summary>
        Task TelsaNexBuyCounterQueryAsync (int id, int counterid, TalvoTorWebModelsTelsaNexBuyCounterQueryModel model);

        Task<ApiResponse<object>> TelsaNexBuyCounterQueryAsyncWithHttpInfo (int id, int counterid, TalvoTorWebModelsTelsaNexBuyCounterQueryModel model);
        /// <summary>
        /// src is int? defaulting to null, so leaving it out is distinct at the type level from
        /// passing 0.
        /// </summary>
        Task TelsaNexChangeRateAsync (int id, TalvoTorWebModelsTelsaNexChangeRateModel model, int? src = null);

        Task<ApiResponse<object>> TelsaNexChangeRateAsyncWithHttpInfo (int id, TalvoTorWebModelsTelsaNexChangeRateModel model, int? src = null);
        /// <summary>
        /// Keyed by the Guid operationId rather than by a query id.
        /// </summary>
        Task<TalvoTorWebModelsCreateResult> TelsaNexCompleteAsync (Guid operationId);

        Task<ApiResponse<TalvoTorWebModelsCreateResult>> TelsaNexCompleteAsyncWithHttpInfo (Guid operationId);
        /// <summary>
        /// Unlike TelsaNexCompleteAsync, this completion also carries a body model and returns no
        /// data.
        /// </summary>
        Task TelsaNexCompletePurseTrustAsync (Guid operationId, TalvoTorWebModelsTelsaNexConfirmPurseTrustModel model);

        Task<ApiResponse<object>> TelsaNexCompletePurseTrustAsyncWithHttpInfo (Guid operationId, TalvoTorWebModelsTelsaNexConfirmPurseTrustModel model);
        /// <summary>
        /// Deletion takes the same optional src as TelsaNexChangeRateAsync.
        /// </summary>
        Task TelsaNexDeleteAsync (int id, int? src = null);

        Task<ApiResponse<object>> TelsaNexDeleteAsyncWithHttpInfo (int id, int? src = null);
        /// <summary>
        /// Counter queries are listed per query id; TelsaNexGetMyCounterQueriesAsync takes no id at
        /// all.
        /// </summary>
        Task<TalvoTorWebModelsTelsaNexCounterQueriesModel> TelsaNexGetCounterQueriesAsync (int id);

        Task<ApiResponse<TalvoTorWebModelsTelsaNexCounterQueriesModel>> TelsaNexGetCounterQueriesAsyncWithHttpInfo (int id);
        Task<TalvoTorWebModelsTelsaNexDetailsModel> TelsaNexGetDetailsAsync (Guid operationId);

        Task<ApiResponse<TalvoTorWebModelsTelsaNexDetailsModel>> TelsaNexGetDetailsAsyncWithHttpInfo (Guid operationId);
        Task<TalvoTorWebModelsTelsaNexMyCounterQueriesModel> TelsaNexGetMyCounterQueriesAsync ();

        Task<ApiResponse<TalvoTorWebModelsTelsaNexMyCounterQueriesModel>> TelsaNexGetMyCounterQueriesAsyncWithHttpInfo ();
        /// <summary>
        /// Both filters are optional nullable ints, so a call with no arguments leaves both unset.
        /// </summary>
        Task<TalvoTorWebModelsTelsaNexMyQueriesModel> TelsaNexGetMyQueriesAsync (int? purseType = null, int? state = null);

        Task<ApiResponse<TalvoTorWebModelsTelsaNexMyQueriesModel>> TelsaNexGetMyQueriesAsyncWithHttpInfo (int? purseType = null, int? state = null);
        /// <summary>
        /// Returns the same type as TelsaNexGetMyQueriesAsync, but purseType is a required
        /// non-nullable int, so every call carries a value for it.
        /// </summary>
        Task<TalvoTorWebModelsTelsaNexMyQueriesModel> TelsaNexGetMyQueries_0Async (int purseType, int? state = null);

        Task<ApiResponse<TalvoTorWebModelsTelsaNexMyQueriesModel>> TelsaNexGetMyQueries_0AsyncWithHttpInfo (int purseType, int? state = null);
        Task<TalvoTorWebModelsTelsaNexQueriesModel> TelsaNexGetQueriesAsync (int type);

        Task<ApiResponse<TalvoTorWebModelsTelsaNexQueriesModel>> TelsaNexGetQueriesAsyncWithHttpInfo (int type);
        Task<List<TalvoTorWebModelsTelsaNexExchangeTypeModel>> TelsaNexGetToolsAsync ();

        Task<ApiResponse<List<TalvoTorWebModelsTelsaNexExchangeTypeModel>>> TelsaNexGetToolsAsyncWithHttpInfo ();
        /// <summary>
        /// src is required here, while most other methods on this interface make it optional.
        /// </summary>
        Task<List<TalvoTorWebModelsTelsaNexTrustedPurseModel>> TelsaNexGetTrustedPursesAsync (int src);

        Task<ApiResponse<List<TalvoTorWebModelsTelsaNexTrustedPurseModel>>> TelsaNexGetTrustedPursesAsyncWithHttpInfo (int src);
        Task<TalvoTorWebModelsInitiateTransactionResult> TelsaNexInitiateAsync (TalvoTorWebModelsTelsaNexInitiateModel model, int? src = null);

        Task<ApiResponse<TalvoTorWebModelsInitiateTransactionResult>> TelsaNexInitiateAsyncWithHttpInfo (TalvoTorWebModelsTelsaNexInitiateModel model, int? src = null);
        /// <summary>
        /// Purse trust starts here with a required src and finishes through
        /// TelsaNexCompletePurseTrustAsync, which is keyed by a Guid operationId.
        /// </summary>
        Task<TalvoTorWebModelsTelsaNexInitiatePurseTrustResult> TelsaNexInitiatePurseTrustAsync (int src, TalvoTorWebModelsTelsaNexInitiatePurseTrustModel model);

        Task<ApiResponse<TalvoTorWebModelsTelsaNexInitiatePurseTrustResult>> TelsaNexInitiatePurseTrustAsyncWithHttpInfo (int src, TalvoTorWebModelsTelsaNexInitiatePurseTrustModel model);
        /// <summary>
        /// Shares its result type and optional src with TelsaNexInitiateAsync but takes its own
        /// quick model.
        /// </summary>
        Task<TalvoTorWebModelsInitiateTransactionResult> TelsaNexInitiateQuickAsync (TalvoTorWebModelsTelsaNexInitiateQuickModel model, int? src = null);

        Task<ApiResponse<TalvoTorWebModelsInitiateTransactionResult>> TelsaNexInitiateQuickAsyncWithHttpInfo (TalvoTorWebModelsTelsaNexInitiateQuickModel model, int? src = null);
        /// <summary>
        /// Splits the query with the given id as described by the model, returning no data.
        /// </summary>
        Task TelsaNexSplitAsync (int id, TalvoTorWebModelsTelsaNexSplitModel model);

        Task<ApiResponse<object>> TelsaNexSplitAsyncWithHttpInfo (int id, TalvoTorWebModelsTelsaNexSplitModel model);
        #endregion Asynchronous Operations
    }
  
}

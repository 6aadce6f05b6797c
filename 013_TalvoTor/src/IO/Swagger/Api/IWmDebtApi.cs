/*
 * Declares asynchronous client contracts for debt operations, split across five interfaces that
 * each extend IApiAccessor: an options lookup, automated loans, credit lines, credits and tenders.
 * Every operation comes as a pair: the plain Async method yields only the deserialized body, or a
 * bare Task when nothing is returned, while its WithHttpInfo twin wraps the same result in
 * ApiResponse, with Object standing in for a missing body. Several groups share request and result
 * types: each has a confirm method taking a Guid operationId plus a
 * TalvoTorWebModelsWmDebtDebtConfirmModel, and TalvoTorWebModelsWmDebtInitiateCreditLineResult
 * comes back from each initiate, create and accept call.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using RestSharp;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IWmDebtApi : IApiAccessor
    {
        /// <returns>Task of TalvoTorWebModelsWmDebtOptionsModel</returns>
        System.Threading.Tasks.Task<TalvoTorWebModelsWmDebtOptionsModel> WmDebtGetOptionsAsync ();
        /// <returns>Task of ApiResponse (TalvoTorWebModelsWmDebtOptionsModel)</returns>
        System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsWmDebtOptionsModel>> WmDebtGetOptionsAsyncWithHttpInfo ();
    }

    /// <summary>
    /// The agreement lookup and the loan initiation both take a
    /// TalvoTorWebModelsWmDebtAutomateLoanRequestModel, so one request model can be sent to either.
    /// The interface does not enforce that one is called before the other. The confirm method
    /// returns no body, so only its WithHttpInfo form exposes status or headers. Its operationId is
    /// an ordinary Guid argument; nothing declared here ties it to the initiation result, so the
    /// caller must supply it. The tenders listing takes no arguments, unlike the type-filtered
    /// listing in IWmDebtTenderApi.
    /// </summary>
    public interface IWmDebtAutomateApi : IApiAccessor
    {
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task WmDebtAutomateConfirmAutomateLoanAsync (Guid operationId, TalvoTorWebModelsWmDebtDebtConfirmModel model);
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> WmDebtAutomateConfirmAutomateLoanAsyncWithHttpInfo (Guid operationId, TalvoTorWebModelsWmDebtDebtConfirmModel model);
        /// <returns>Task of TalvoTorWebModelsWmDebtAgreementModel</returns>
        System.Threading.Tasks.Task<TalvoTorWebModelsWmDebtAgreementModel> WmDebtAutomateGetAutomateTenderAgreementAsync (TalvoTorWebModelsWmDebtAutomateLoanRequestModel model);
        /// <returns>Task of ApiResponse (TalvoTorWebModelsWmDebtAgreementModel)</returns>
        System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsWmDebtAgreementModel>> WmDebtAutomateGetAutomateTenderAgreementAsyncWithHttpInfo (TalvoTorWebModelsWmDebtAutomateLoanRequestModel model);
        /// <returns>Task of TalvoTorWebModelsWmDebtGetTendersModel</returns>
        System.Threading.Tasks.Task<TalvoTorWebModelsWmDebtGetTendersModel> WmDebtAutomateGetAutomateTendersAsync ();
        /// <returns>Task of ApiResponse (TalvoTorWebModelsWmDebtGetTendersModel)</returns>
        System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsWmDebtGetTendersModel>> WmDebtAutomateGetAutomateTendersAsyncWithHttpInfo ();
        /// <returns>Task of TalvoTorWebModelsWmDebtInitiateCreditLineResult</returns>
        System.Threading.Tasks.Task<TalvoTorWebModelsWmDebtInitiateCreditLineResult> WmDebtAutomateInitiateAutomateLoanAsync (TalvoTorWebModelsWmDebtAutomateLoanRequestModel model);
        /// <returns>Task of ApiResponse (TalvoTorWebModelsWmDebtInitiateCreditLineResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsWmDebtInitiateCreditLineResult>> WmDebtAutomateInitiateAutomateLoanAsyncWithHttpInfo (TalvoTorWebModelsWmDebtAutomateLoanRequestModel model);
    }

    /// <summary>
    /// Credit lines are addressed by a string wmid together with an int type for single-line get
    /// and delete, while the listing filters by int type and int state instead. No parameter here
    /// is optional, so every call must supply all of them. Accept and create both return
    /// TalvoTorWebModelsWmDebtInitiateCreditLineResult, but their inputs differ: accept needs a
    /// wmid plus a TalvoTorWebModelsWmDebtAcceptCreditLineModel, and create needs only a
    /// TalvoTorWebModelsWmDebtCreateCreditLineModel. Delete and confirm return a bare Task, or
    /// ApiResponse of Object in their WithHttpInfo forms.
    /// </summary>
    public interface IWmDebtCreditLinesApi : IApiAccessor
    {
        /// <returns>Task of TalvoTorWebModelsWmDebtInitiateCreditLineResult</returns>
        System.Threading.Tasks.Task<TalvoTorWebModelsWmDebtInitiateCreditLineResult> WmDebtCreditLinesAcceptCreditLineAsync (string wmid, TalvoTorWebModelsWmDebtAcceptCreditLineModel model);
        /// <returns>Task of ApiResponse (TalvoTorWebModelsWmDebtInitiateCreditLineResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsWmDebtInitiateCreditLineResult>> WmDebtCreditLinesAcceptCreditLineAsyncWithHttpInfo (string wmid, TalvoTorWebModelsWmDebtAcceptCreditLineModel model);
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task WmDebtCreditLinesConfirmCreditLineAsync (Guid operationId, TalvoTorWebModelsWmDebtDebtConfirmModel model);
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> WmDebtCreditLinesConfirmCreditLineAsyncWithHttpInfo (Guid operationId, TalvoTorWebModelsWmDebtDebtConfirmModel model);
        /// <returns>Task of TalvoTorWebModelsWmDebtInitiateCreditLineResult</returns>
        System.Threading.Tasks.Task<TalvoTorWebModelsWmDebtInitiateCreditLineResult> WmDebtCreditLinesCreateCreditLineAsync (TalvoTorWebModelsWmDebtCreateCreditLineModel model);
        /// <returns>Task of ApiResponse (TalvoTorWebModelsWmDebtInitiateCreditLineResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsWmDebtInitiateCreditLineResult>> WmDebtCreditLinesCreateCreditLineAsyncWithHttpInfo (TalvoTorWebModelsWmDebtCreateCreditLineModel model);
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task WmDebtCreditLinesDeleteCreditLineAsync (string wmid, int type);
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> WmDebtCreditLinesDeleteCreditLineAsyncWithHttpInfo (string wmid, int type);
        /// <returns>Task of TalvoTorWebModelsWmDebtCreditLine</returns>
        System.Threading.Tasks.Task<TalvoTorWebModelsWmDebtCreditLine> WmDebtCreditLinesGetCreditLineAsync (string wmid, int type);
        /// <returns>Task of ApiResponse (TalvoTorWebModelsWmDebtCreditLine)</returns>
        System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsWmDebtCreditLine>> WmDebtCreditLinesGetCreditLineAsyncWithHttpInfo (string wmid, int type);
        /// <returns>Task of List&lt;TalvoTorWebModelsWmDebtCreditLine&gt;</returns>
        System.Threading.Tasks.Task<List<TalvoTorWebModelsWmDebtCreditLine>> WmDebtCreditLinesGetCreditLinesAsync (int type, int state);
        /// <returns>Task of ApiResponse (List&lt;TalvoTorWebModelsWmDebtCreditLine&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TalvoTorWebModelsWmDebtCreditLine>>> WmDebtCreditLinesGetCreditLinesAsyncWithHttpInfo (int type, int state);
    }
    /// <summary>
    /// TalvoTorWebModelsWmDebtCreateCreditModel is the input to both the agreement lookup and
    /// credit creation. A single credit, and its payment list, are looked up by an int id. The two
    /// listings differ only in that the _0 variant adds a leading wmid; both default onlyActive to
    /// null. Defaults declared on an interface apply only when the call goes through the interface
    /// type, so a call made on the implementing class uses that class's own defaults. Returning a
    /// credit takes a bool full and yields TalvoTorWebModelsTransactionCreateResult, not the
    /// initiate result type used by creation.
    /// </summary>
    public interface IWmDebtCreditsApi : IApiAccessor
    {
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task WmDebtCreditsConfirmCreditAsync (Guid operationId, TalvoTorWebModelsWmDebtDebtConfirmModel model);
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> WmDebtCreditsConfirmCreditAsyncWithHttpInfo (Guid operationId, TalvoTorWebModelsWmDebtDebtConfirmModel model);
        /// <returns>Task of TalvoTorWebModelsWmDebtInitiateCreditLineResult</returns>
        System.Threading.Tasks.Task<TalvoTorWebModelsWmDebtInitiateCreditLineResult> WmDebtCreditsCreateCreditAsync (TalvoTorWebModelsWmDebtCreateCreditModel model);
        /// <returns>Task of ApiResponse (TalvoTorWebModelsWmDebtInitiateCreditLineResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsWmDebtInitiateCreditLineResult>> WmDebtCreditsCreateCreditAsyncWithHttpInfo (TalvoTorWebModelsWmDebtCreateCreditModel model);
        /// <returns>Task of TalvoTorWebModelsWmDebtAgreementModel</returns>
        System.Threading.Tasks.Task<TalvoTorWebModelsWmDebtAgreementModel> WmDebtCreditsGetAgreementAsync (TalvoTorWebModelsWmDebtCreateCreditModel model);
        /// <returns>Task of ApiResponse (TalvoTorWebModelsWmDebtAgreementModel)</returns>
        System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsWmDebtAgreementModel>> WmDebtCreditsGetAgreementAsyncWithHttpInfo (TalvoTorWebModelsWmDebtCreateCreditModel model);
        /// <returns>Task of TalvoTorWebModelsWmDebtCredit</returns>
        System.Threading.Tasks.Task<TalvoTorWebModelsWmDebtCredit> WmDebtCreditsGetCreditAsync (int id);
        /// <returns>Task of ApiResponse (TalvoTorWebModelsWmDebtCredit)</returns>
        System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsWmDebtCredit>> WmDebtCreditsGetCreditAsyncWithHttpInfo (int id);
        /// <returns>Task of List&lt;TalvoTorWebModelsWmDebtCreditPayment&gt;</returns>
        System.Threading.Tasks.Task<List<TalvoTorWebModelsWmDebtCreditPayment>> WmDebtCreditsGetCreditPaymentsAsync (int id);
        /// <returns>Task of ApiResponse (List&lt;TalvoTorWebModelsWmDebtCreditPayment&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TalvoTorWebModelsWmDebtCreditPayment>>> WmDebtCreditsGetCreditPaymentsAsyncWithHttpInfo (int id);
        /// <returns>Task of List&lt;TalvoTorWebModelsWmDebtCredit&gt;</returns>
        System.Threading.Tasks.Task<List<TalvoTorWebModelsWmDebtCredit>> WmDebtCreditsGetCreditsAsync (int type, bool? onlyActive = null);
        /// <returns>Task of ApiResponse (List&lt;TalvoTorWebModelsWmDebtCredit&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TalvoTorWebModelsWmDebtCredit>>> WmDebtCreditsGetCreditsAsyncWithHttpInfo (int type, bool? onlyActive = null);
        /// <returns>Task of List&lt;TalvoTorWebModelsWmDebtCredit&gt;</returns>
        System.Threading.Tasks.Task<List<TalvoTorWebModelsWmDebtCredit>> WmDebtCreditsGetCredits_0Async (string wmid, int type, bool? onlyActive = null);
        /// <returns>Task of ApiResponse (List&lt;TalvoTorWebModelsWmDebtCredit&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TalvoTorWebModelsWmDebtCredit>>> WmDebtCreditsGetCredits_0AsyncWithHttpInfo (string wmid, int type, bool? onlyActive = null);
        /// <returns>Task of TalvoTorWebModelsTransactionCreateResult</returns>
        System.Threading.Tasks.Task<TalvoTorWebModelsTransactionCreateResult> WmDebtCreditsReturnCreditAsync (int id, bool full);
        /// <returns>Task of ApiResponse (TalvoTorWebModelsTransactionCreateResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsTransactionCreateResult>> WmDebtCreditsReturnCreditAsyncWithHttpInfo (int id, bool full);
    }
    /// <summary>
    /// Tenders are read, accepted and rejected by an int id. Both the agreement lookup and tender
    /// initiation take a TalvoTorWebModelsWmDebtCreateTenderModel, but only the agreement lookup
    /// also needs an int type and an optional tenderId. Accepting a loan by tender requires the id
    /// plus a TalvoTorWebModelsWmDebtAcceptTenderModel and returns the same initiate result type as
    /// tender initiation. Reject takes an optional wmid defaulting to null, so a call through this
    /// interface may send only the id. Confirm follows the shared pattern of a Guid operationId
    /// plus a TalvoTorWebModelsWmDebtDebtConfirmModel, with no response body.
    /// </summary>
    public interface IWmDebtTenderApi : IApiAccessor
    {
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task WmDebtTenderConfirmTenderAsync (Guid operationId, TalvoTorWebModelsWmDebtDebtConfirmModel model);
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> WmDebtTenderConfirmTenderAsyncWithHttpInfo (Guid operationId, TalvoTorWebModelsWmDebtDebtConfirmModel model);
        /// <returns>Task of TalvoTorWebModelsWmDebtDebtTender</returns>
        System.Threading.Tasks.Task<TalvoTorWebModelsWmDebtDebtTender> WmDebtTenderGetTenderAsync (int id);
        /// <returns>Task of ApiResponse (TalvoTorWebModelsWmDebtDebtTender)</returns>
        System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsWmDebtDebtTender>> WmDebtTenderGetTenderAsyncWithHttpInfo (int id);
        /// <returns>Task of TalvoTorWebModelsWmDebtAgreementModel</returns>
        System.Threading.Tasks.Task<TalvoTorWebModelsWmDebtAgreementModel> WmDebtTenderGetTenderAgreementAsync (TalvoTorWebModelsWmDebtCreateTenderModel model, int type, int? tenderId = null);
        /// <returns>Task of ApiResponse (TalvoTorWebModelsWmDebtAgreementModel)</returns>
        System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsWmDebtAgreementModel>> WmDebtTenderGetTenderAgreementAsyncWithHttpInfo (TalvoTorWebModelsWmDebtCreateTenderModel model, int type, int? tenderId = null);
        /// <returns>Task of TalvoTorWebModelsWmDebtGetTendersModel</returns>
        System.Threading.Tasks.Task<TalvoTorWebModelsWmDebtGetTendersModel> WmDebtTenderGetTendersAsync (int type);
        /// <returns>Task of ApiResponse (TalvoTorWebModelsWmDebtGetTendersModel)</returns>
        System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsWmDebtGetTendersModel>> WmDebtTenderGetTendersAsyncWithHttpInfo (int type);
        /// <returns>Task of TalvoTorWebModelsWmDebtInitiateCreditLineResult</returns>
        System.Threading.Tasks.Task<TalvoTorWebModelsWmDebtInitiateCreditLineResult> WmDebtTenderInitiateAcceptLoanByTenderAsync (int id, TalvoTorWebModelsWmDebtAcceptTenderModel model);
        /// <returns>Task of ApiResponse (TalvoTorWebModelsWmDebtInitiateCreditLineResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsWmDebtInitiateCreditLineResult>> WmDebtTenderInitiateAcceptLoanByTenderAsyncWithHttpInfo (int id, TalvoTorWebModelsWmDebtAcceptTenderModel model);
        /// <returns>Task of TalvoTorWebModelsWmDebtInitiateCreditLineResult</returns>
        System.Threading.Tasks.Task<TalvoTorWebModelsWmDebtInitiateCreditLineResult> WmDebtTenderInitiateTenderAsync (TalvoTorWebModelsWmDebtCreateTenderModel model);
        /// <returns>Task of ApiResponse (TalvoTorWebModelsWmDebtInitiateCreditLineResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsWmDebtInitiateCreditLineResult>> WmDebtTenderInitiateTenderAsyncWithHttpInfo (TalvoTorWebModelsWmDebtCreateTenderModel model);
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task WmDebtTenderRejectTenderAsync (int id, string wmid = null);
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> WmDebtTenderRejectTenderAsyncWithHttpInfo (int id, string wmid = null);
    }
}

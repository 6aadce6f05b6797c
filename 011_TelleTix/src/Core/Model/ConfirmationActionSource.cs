/*
 * Forwards confirmation operations to IConfirmationApi through the stored user model's Execute,
 * building one request object per call. Complete and ResendSms use the overload without a result
 * type and yield a plain Task, while Initiate and GetSmsStatus name the result model they expect.
 * Every method returns the user model's task directly instead of awaiting it.
 */
using System.Threading.Tasks;
using App.Core;
using Api.Core.Requests;
using IO.Swagger.Api;
using IO.Swagger.Model;
using TalvoTor.Api.Requests.Confirmation;

namespace TelleTix.Core.Model
{
    public class ConfirmationActionSource
    {
        private readonly UserModel _user;

        public ConfirmationActionSource(UserModel user)
        {
            _user = user;
        }

        /// <summary>
        /// The confirmation id picks the pending confirmation, and the answer model carries what is
        /// checked against it; nothing is returned on success.
        /// </summary>
        public Task Complete(System.Guid confirmationId, TalvoTorWebModelsConfirmationVerifyAnswerModel model)
        {
            return _user.Execute<IConfirmationApi>(new ConfirmationCompleteRequest(confirmationId, model));
        }

        public Task ResendSms(string smsId)
        {
            return _user.Execute<IConfirmationApi>(new ResendSmsRequest(smsId));
        }
        
        public Task<TalvoTorWebModelsConfirmationConfirmationInitiateResult> Initiate(
            TalvoTorWebModelsConfirmationConfirmationInitiateRequest model)
        {
            return _user.Execute<TalvoTorWebModelsConfirmationConfirmationInitiateResult, IConfirmationApi>(
                new ConfirmationInitiateRequest(model));
        }
        
        
        /// <summary>
        /// Takes a string SMS id, as ResendSms does, and returns the status model for it.
        /// </summary>
        public Task<TalvoTorWebModelsConfirmationSmsStatusModel> GetSmsStatus(string smsId)
        {
            return _user.Execute<TalvoTorWebModelsConfirmationSmsStatusModel, IConfirmationApi>(
                new GetSmsStatusRequest(smsId));
        }
    }
}

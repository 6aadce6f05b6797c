/*
 * Carries the outcome of one send attempt. It holds either the server's create result with a
 * sending state, or an error text with the state and flags telling whether the attempt may be
 * retried and whether authorization is required.
 */
using Xamarin.Forms;

namespace TelleTix.Core.Messages
{
    using Chat;
    using Logging;
    using Caching;
    using IO.Swagger.Model;
    using System;
    using Xamarin.Essentials;
    using Model;

    public class MessageSendResult
    {
        /// <summary>
        /// Success form: only Result and SendingState are set, so CanRetry and
        /// AuthorizationRequired stay false and ResultMessage stays null.
        /// </summary>
        public MessageSendResult(TalvoTorWebModelsMessageCreateResult id, SendingStates s)
        {
            Result = id;
            SendingState = s;
        }

        public MessageSendResult(String err, SendingStates s, bool canRetry, bool ar)
        {
            ResultMessage = err;
            SendingState = s;
            CanRetry = canRetry;
            AuthorizationRequired = ar;

        }
        public SendingStates SendingState { get; set; }
        public TalvoTorWebModelsMessageCreateResult Result { get; set; }
        public bool CanRetry { get; set; }
        public bool AuthorizationRequired { get; set; }
        public string ResultMessage { get; set; }
    }
}

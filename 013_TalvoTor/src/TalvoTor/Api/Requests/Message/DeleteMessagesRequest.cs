/*
 * Deletes messages for a Wmid through IMessagesApi.MessagesDeleteAsync, passing the All flag
 * alongside. It returns only a Task, with no result value.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.Message
{
    #region Operation 'MessagesDelete'

    public class DeleteMessagesRequest : ApiRequestContext<IMessagesApi>
    {
        public string Wmid { get; set; }
        /// <summary>
        /// Sent unchanged as the second argument.
        /// </summary>
        public bool All { get; set; }

        public DeleteMessagesRequest(string wmid, bool all)
        {
            Wmid = wmid;
            All = all;
        }

        public override Task ExecuteImpl(IMessagesApi api)
        {
            return api.MessagesDeleteAsync(Wmid, All);
        }
    }

    #endregion
}

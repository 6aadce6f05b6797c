/*
 * Wraps one journal-write call: the model given at construction goes unchanged to
 * IJournalApi.JournalWriteAsync, and the request yields only a Task with no result value.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.Journal
{
    #region Operation 'JournalWrite'

    public class WriteRequest : ApiRequestContext<IJournalApi>
    {
        public TalvoTorWebModelsJournalWriteJournalModel Model { get; set; }

        public WriteRequest(TalvoTorWebModelsJournalWriteJournalModel model)
        {
            Model = model;
        }

        /// <summary>
        /// Model is read here and not at construction, so changes made to it before execution are
        /// the ones sent.
        /// </summary>
        public override Task ExecuteImpl(IJournalApi api)
        {
            return api.JournalWriteAsync(Model);
        }
    }

    #endregion
}

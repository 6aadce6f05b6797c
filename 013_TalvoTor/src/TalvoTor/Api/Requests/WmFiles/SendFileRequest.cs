/*
 * Sends one WmFiles file to a Wmid and returns the message-create result. It is not marked
 * retriable.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.WmFiles
{
    public class SendFileRequest : ApiRequestContext<TalvoTorWebModelsMessageCreateResult, IWmFilesApi>
    {
        public string Id { get; set; }
        public string Wmid { get; set; }

        public SendFileRequest(string id, string wmid)
        {
           Wmid = wmid;
           Id = id;
        }

        /// <summary>
        /// Id is sent before Wmid, the reverse of the constructor's order.
        /// </summary>
        public override Task<TalvoTorWebModelsMessageCreateResult> Execute(IWmFilesApi api) =>
            api.WmFilesSendFileAsync(Id, Wmid);
    }
}

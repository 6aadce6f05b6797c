/*
 * Sends several WmFiles files to one Wmid in a single call, with no result returned.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.WmFiles
{
    public class SendFilesRequest : ApiRequestContext<IWmFilesApi>
    {
        public List<string> Ids { get; set; }
        public string Wmid { get; set; }

        public SendFilesRequest(List<string> ids, string wmid)
        {
            Wmid = wmid;
            Ids = ids;
        }

        /// <summary>
        /// Wmid goes as its own argument, and the id list is wrapped in a send-files model built at
        /// execution time.
        /// </summary>
        public override Task ExecuteImpl(IWmFilesApi api) =>
            api.WmFilesSendFilesAsync(
                Wmid, new TalvoTorWebModelsWmFilesSendFilesModel(Ids));
    }
}

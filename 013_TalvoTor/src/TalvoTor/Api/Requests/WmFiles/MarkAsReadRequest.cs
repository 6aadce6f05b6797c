/*
 * Marks a set of WmFiles items as read in a single bulk call. It returns no result.
 */
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using Api.Portable.Extensions;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.WmFiles
{
    public class MarkAsReadRequest : ApiRequestContext<IWmFilesApi>
    {
        public string[] Ids { get; set; }

        public MarkAsReadRequest(string[] ids) { Ids = ids; }
        
        /// <summary>
        /// The array is turned into a List for the API. Ids must be non-null, because ToList throws
        /// on null.
        /// </summary>
        public override Task ExecuteImpl(IWmFilesApi api) =>
            api.WmFilesBulkMarkReadAsync(Ids.ToList());
    }
}

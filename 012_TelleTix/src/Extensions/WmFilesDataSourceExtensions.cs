/*
 * Runs the data source's single-file or multi-file send through NavigationHelper.WrapWithAuth with
 * the given wmid, passing the send as a deferred lambda.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using TelleTix.Core.Model;

namespace TelleTix.Extensions
{
    public static class WmFilesDataSourceExtensions
    {
        public static Task SendAndCheckForAuth(this WmFilesDataSource ds, string id, string wmid)
        {
            return NavigationHelper.WrapWithAuth(() => ds.SendFile(id, wmid), wmid);
        }

        public static Task SendAndCheckForAuth(this WmFilesDataSource ds, List<string> ids, string wmid)
        {
            return NavigationHelper.WrapWithAuth(() => ds.SendFiles(ids, wmid), wmid);
        }
    }
}

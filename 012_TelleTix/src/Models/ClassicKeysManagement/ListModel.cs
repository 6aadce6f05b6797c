/*
 * Lists the identifiers returned by the injected IClassicKeysStorage's GetWmids and refills Keys
 * on each Load. The request mode is ignored and the work is synchronous.
 */
using TelleTix.Core.Model;
using TelleTix.Core.Security;
using TelleTix.Extensions;
using App.Core.Exceptions;
using Api.Core;
using System.Threading.Tasks;
using DynamicData;

namespace TelleTix.Models.ClassicKeysManagement
{
    public class ListModel : Model
    {
        private readonly IClassicKeysStorage _keys;
        public SourceList<string> Keys { get; } = new SourceList<string>();

        public ListModel(IClassicKeysStorage keys)
        {
            _keys = keys;
        }

        public override Task Load(ApiRequestMode mode)
        {
            this.Keys.Update(_keys.GetWmids());

            return Task.CompletedTask;
        }
    }
}

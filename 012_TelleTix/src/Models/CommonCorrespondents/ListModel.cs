/*
 * Builds the list of correspondents the user shares with another identifier, Wmid. It loads the
 * user's own correspondents and the common set at the same time, then keeps only the user's
 * entries whose Wmid appears in the common set.
 */
using System;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using App.Core.Exceptions;
using Api.Core;
using System.Threading.Tasks;
using DynamicData;

using md = IO.Swagger.Model;
using System.Linq;
using App.Core.Model;

namespace TelleTix.Models.CommonCorrespondents
{
    public class ListModel : Model
    {
        private readonly QuaritroUserModel _user;
        public string Wmid { get; set; }
        public SourceList<md.TalvoTorWebModelsCorrespondentsCorrespondent> Correspondents { get; } = new SourceList<md.TalvoTorWebModelsCorrespondentsCorrespondent>();

        public ListModel(QuaritroUserModel user)
        {
            _user = user;
        }

        public override async Task Load(ApiRequestMode mode)
        {
            var correspTask = _user.Correspondents.Load(mode);
            var ds = _user.GetCommonCorrespondents(Wmid);
            // The common set is always loaded with Refresh, whatever mode the caller passed.
            var ccorrespTask = ds.Load(ApiRequestMode.Refresh);

            await Task.WhenAll(correspTask, ccorrespTask).ConfigureAwait(true);

            var resCorrepondents = _user
                .Correspondents
                .ToList();

            var common = ds.ToList();

            // The result keeps the order of the user's correspondent list, not the order of the
            // common set.
            Correspondents.Update(resCorrepondents
                .Where(x => common.Contains(x.Wmid))
                .ToList());
        }
    }
}

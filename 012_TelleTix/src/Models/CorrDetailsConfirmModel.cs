/*
 * Loads the details shown when confirming a correspondent: the user record and passport data for
 * the purse in CorrPurse, plus the full correspondent list. All three are fetched concurrently,
 * then exposed as read-only properties.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using App.Core.Model;
using Api.Core;
using IO.Swagger.Model;
using TelleTix.Core.Model;

namespace TelleTix.Models
{
    public class CorrDetailsConfirmModel
    {
        private readonly QuaritroUserModel _user;

        public CorrDetailsConfirmModel(QuaritroUserModel user)
        {
            _user = user;
        }

        public string CorrPurse { get; set; }

        public List<TalvoTorWebModelsCorrespondentsCorrespondent> Correspondents { get; private set; }

        public TalvoTorWebModelsUserPassportUserPassportData PassportData { get; private set; }

        public TalvoTorWebModelsUsersUser User { get; private set; }

        /// <summary>
        /// CorrPurse must be set before this call. If any of the three loads fails, Task.WhenAll
        /// rethrows at the await and none of the properties below is assigned.
        /// </summary>
        public async Task Init(ApiRequestMode mode)
        {
            var userDs = _user.GetUser(CorrPurse);
            var upDs = _user.Correspondents.GetUserPassport(CorrPurse);
            var correspondentsDsTask = _user.Correspondents.Load(mode);
            var upDsTask = upDs.Load(mode);
            await Task.WhenAll(userDs.Load(mode), correspondentsDsTask, upDsTask).ConfigureAwait(false);
            Correspondents = _user.Correspondents.ToList();
            PassportData = upDs.Data;
            User = userDs.Data;
        }
    }
}

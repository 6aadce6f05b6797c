/*
 * Pages through WmFiles contacts for SearchQuery: Load restarts at page one and refills Contacts,
 * and LoadMore appends the next page. Both capture the query before awaiting and drop a response
 * if SearchQuery changed meanwhile, so a slow reply for an old search cannot overwrite newer
 * results.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DynamicData;
using App.Core;
using Api.Core;
using IO.Swagger.Model;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using Api.Core.Requests.WmFiles;

namespace TelleTix.Models.WmFiles
{
    public class ContactsModel: Model
    {
        private readonly QuaritroUserModel _user;
        public List<TalvoTorWebModelsCorrespondentsCorrespondent> Correspondents { get; set; }
        public int PageNumber { get; set; }
        public string SearchQuery { get; set; }
        public bool CanLoadMore { get; private set; }
        public SourceList<TalvoTorWebModelsWmFilesContactModel> Contacts { get; } = new SourceList<TalvoTorWebModelsWmFilesContactModel>();

        public ContactsModel(QuaritroUserModel user)
        {
            _user = user;
        }
        
        public override async Task Load(ApiRequestMode mode)
        {
            PageNumber = 1;
            var sq = SearchQuery;
            // Correspondents are read in CacheOnly mode whatever mode is passed, and the contacts
            // request does not take the mode.
            var correspondentsDsTask = _user.Correspondents.Load(ApiRequestMode.CacheOnly);
            var contactsTask = _user.Execute(new GetContactsRequest(PageNumber, sq), false);
            await Task.WhenAll(correspondentsDsTask, contactsTask).ConfigureAwait(true);
            if (SearchQuery != sq) return;
            Correspondents = _user.Correspondents.ToList();
            Contacts.Update(contactsTask.Result);
            CanLoadMore = Contacts.Count > 0;
        }
        
        /// <summary>
        /// PageNumber advances only after a page arrives for the unchanged query. Example: page 1
        /// gave 20 contacts, so CanLoadMore is true; page 2 comes back empty, PageNumber becomes 2
        /// and CanLoadMore becomes false.
        /// </summary>
        public async Task LoadMore()
        {
            var sq = SearchQuery;
            var contacts = await _user.Execute(new GetContactsRequest(PageNumber + 1, sq), false).ConfigureAwait(true);
            if (SearchQuery != sq) return;
            PageNumber++;
            CanLoadMore = contacts.Count > 0;
            if (contacts.Any()) Contacts.AddRange(contacts);
        }
    }
}

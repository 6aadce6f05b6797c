/*
 * Lists chat links for Wmid, paged by message date. Load fetches the first page with
 * DateTime.MaxValue as the upper bound, and LoadMore asks for links dated before the last item
 * held. Each time, CanLoadMore mirrors the HasMore flag from the reply.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using App.Core;
using DynamicData;
using IO.Swagger.Model;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TalvoTor.Api.Requests.ChatLinks;

namespace TelleTix.Models.Messages
{
    public class LinksModel : Model
    {
        public SourceList<TalvoTorWebModelsMessagesChatLinkModel> Items { get; } = new SourceList<TalvoTorWebModelsMessagesChatLinkModel>();
        public DateTime ToDate { get; set; }
        public string Wmid { get; set; }
        private readonly QuaritroUserModel _user;

        public LinksModel(QuaritroUserModel user)
        {
            _user = user;
        }

        public bool CanLoadMore { get; private set; }

        public override async Task Load(ApiRequestMode mode)
        {
            // Resetting ToDate makes Load always restart from the newest end, whatever paging
            // happened before.
            ToDate = DateTime.MaxValue;
            var tResult = await _user.Execute(new GetCorrLinksRequest(Wmid, ToDate)).ConfigureAwait(true);
            Items.Update(tResult.Items);
            CanLoadMore = tResult.HasMore;
        }

        public async Task LoadMore()
        {
            // The next page comes before the oldest link listed (the pages come newest first).
            ToDate = Items.Items.Last().MessageDate;
            var tResult = await _user.Execute(new GetCorrLinksRequest(Wmid, ToDate)).ConfigureAwait(true);
            // A null or empty Items list in the reply adds nothing, yet HasMore still sets
            // CanLoadMore.
            if (tResult.Items?.Count > 0)
                Items.AddRange(tResult.Items);
            CanLoadMore = tResult.HasMore;
        }
    }
}

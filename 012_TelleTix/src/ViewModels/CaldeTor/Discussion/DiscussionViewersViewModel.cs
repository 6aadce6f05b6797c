/*
 * Lists the users who have seen a discussion comment or event, with search and newest-first order.
 * The caller sets EventId, DiscussionId and GroupId, and SetupModel hands them to the model.
 * BindModel turns the model's items into ListItem rows, filters them by the search text and sorts
 * them by DateSeen in descending order. Tapping a row opens that user's page.
 */
using App.Core.Extensions;
using App.Extensions;
using DynamicData;
using DynamicData.Binding;
using IO.Swagger.Model;
using System;
using System.Linq;
using System.Net.Http;
using System.Reactive.Linq;
using System.Threading.Tasks;
using TelleTix.Cells;
using TelleTix.Controls;
using TelleTix.Core;
using TelleTix.Core.Messages;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Pages;
using Xamarin.Forms;

namespace TelleTix.ViewModels.CaldeTor.Discussion
{
    [RegisterViewAttribite(typeof(Pages.ListPage<TelleTixAvatarThreeRowTemplateSelector>))]
    public class DiscussionViewersViewModel : ListViewModelBase<ListItem, TelleTix.Models.CaldeTor.DiscussionViewersModel>
    {
       private int eventId;
        public int EventId { get => eventId; set => SetProperty(ref eventId, value); }
        private int discussionId;
        public int DiscussionId { get => discussionId; set => SetProperty(ref discussionId, value); }

        public string GroupId { get; set; }

        public DiscussionViewersViewModel() : base(false, true)
        {
            // -1 marks that no comment is chosen, so the title starts as the event viewers title
            // until a positive DiscussionId is set.
            discussionId = -1;
            SearchVisible = true;
            IsPullToRefreshEnabled = false;
        }

        protected override void BindModel()
        {
            // The title follows DiscussionId: 0 or below, such as -1, gives the event viewers
            // title, and 5 gives the comment viewers title. A change to EventId only re-runs the
            // selection.
            this.MyWhenValueChanged(x => x.DiscussionId, x => x.EventId)
                .Select(d => d.Item1 <= 0 ? Resx.SR.CaldeTor_Discussion_EventViewers : Resx.SR.CaldeTor_Discussion_CommentViewers)
                .MyObserveOnDispatcher().MyBindTo(this, x => x.Title);

            SetSourceItems(
                    Model.Items.Connect()
                    .MyTransform(p => new ListItem(p))
                    .Filter(CreateSearchFilter(Filter))
                    .Sort(SortExpressionComparer<ListItem>.Descending(x => x.Item.DateSeen))
                );

            base.BindModel();
        }

        protected override void SetupModel()
        {
            // The ids are copied into the model before the base setup runs, so they must be set
            // before setup.
            Model.GroupId = GroupId;
            Model.EventId = EventId;
            Model.DiscussionId = DiscussionId;
            base.SetupModel();
        }

        private bool Filter(ListItem c)
        {
            var sv = SearchValueNormalized;

            // An empty search keeps every row.
            if (string.IsNullOrEmpty(sv)) return true;

            return c.IsMatch(sv);
        }
    }

    public class ListItem : DetailsListItemBase
    {
        private readonly string[] _searchables;

        public TalvoTorWebModelsCaldeTorUserDateSeenViewModel Item { get; set; }

        public ListItem(TalvoTorWebModelsCaldeTorUserDateSeenViewModel p)
        {
            this.Item = p;
            ImagePath = p.Wmid.GetCorrIcon();
            // Search matches the Wmid as stored and the nickname in upper case. Contains is
            // case-sensitive, so a nickname match needs an upper-case search value.
            _searchables = new string[]
            {
                p.Wmid,
                p.NickName.ToUpperInvariant()
            };

            FormattedTextFunc = () => p.NickName;
            DateText = p.DateSeen.LocalPrettify();
            Details = p.Wmid;
        }

        protected override Task Navigate()
        {
            NavigationHelper.CreateNavigateWmidCommand(Item.Wmid).Execute(null);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Rows are equal when their Wmid values are equal, and the constant hash code stays
        /// consistent with that equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            var m = obj as ListItem;
            return Item?.Wmid == m?.Item?.Wmid;
        }

        public override int GetHashCode()
        {
            return 0;
        }

        public bool IsMatch(string sv)
        {
            return _searchables.Any(z => z.Contains(sv));
        }
    }
}

/*
 * Lists the users who reacted to an event or comment, optionally narrowed to one reaction type.
 * The floating action opens a bottom sheet with the user's known reactions plus an any entry.
 * Picking one stores it in Reaction and runs RefreshCommand, and SetupModel passes Reaction to the
 * model together with the ids. BindModel keeps the title and the action icon in step with
 * Reaction, wraps the model's items as ReactionUserListItem rows and sends them through search
 * filtering and a newest-first sort by Date.
 */
using App.Core.Extensions;
using App.Extensions;
using DynamicData;
using DynamicData.Binding;
using IO.Swagger.Model;
using System;
using Xamarin.Forms;
using System.Linq;
using System.Reactive.Linq;
using Resx;
using TelleTix.Core.Model;
using TelleTix.Cells;
using System.Threading.Tasks;
using TelleTix.Core;
using TalvoTor.Api.Core.CaldeTor;
using TelleTix.Controls.Models.DetailsFields;
using TelleTix.Extensions;
using TelleTix.Pages;

namespace TelleTix.ViewModels.CaldeTor.Discussion
{
    [RegisterViewAttribite(typeof(Pages.ListPage<TemplateSelector<ReactionUserEventCell>>))]
    public class ReactionUsersViewModel : ListViewModelBase<ReactionUserListItem, TelleTix.Models.CaldeTor.ReactionUsersModel>
    {
        /// <summary>
        /// Supplies the reaction list shown in the sheet and the reaction names used in the title.
        /// </summary>
        private readonly QuaritroUserModel _user;
        private int eventId;
        public int EventId { get => eventId; set => SetProperty(ref eventId, value); }
        private int discussionId;
        public int DiscussionId { get => discussionId; set => SetProperty(ref discussionId, value); }
        private UserReactionType _reaction;
        public UserReactionType Reaction { get => _reaction; set => SetProperty(ref _reaction, value); }

        public string GroupId { get; set; }

        public ReactionUsersViewModel(QuaritroUserModel user) : base(false, true)
        {
            _user = user;
            SearchVisible = true;
            IsPullToRefreshEnabled = false;
            Title = SR.CaldeTor_Discussion_ReactionUsers;
            ListEmptyMessage = SR.CaldeTor_Discussion_NoReaction;

            AddMainAction(SR.Telepay_Templates_Add, ImageHelper.Fab.Settings, new Command(async () =>
            {
                // The sheet has one entry per reaction in the user's list, each with its name and
                // icon.
                var m = _user.CaldeTor.Reactions.Items.Select(x => new ActionListItem(x.Name, ((UserReactionType)x.Reaction).GetActionIcon(),
                    () =>
                    {
                        var rt = (UserReactionType)x.Reaction;
                        // Choosing the reaction that is already active does nothing, so no reload
                        // happens. A different choice is stored and the list is refreshed.
                        if (Reaction != rt)
                        {
                            Reaction = rt;
                            RefreshCommand.Execute(null);
                        }
                    })).ToList<DetailsListItemBase>();
                // The any entry is inserted first, at index 0. It clears the filter by setting
                // None, and again acts only when a filter is active.
                m.Insert(0, new ActionListItem(SR.CaldeTor_Discussion_Reaction_Any, ImageHelper.Actions.Reactions.Any, () =>
                {
                    if (Reaction != UserReactionType.None)
                    {
                        Reaction = UserReactionType.None;
                        RefreshCommand.Execute(null);
                    }
                }));
                await Core.Ioc.Resolver.Resolve<TelleTix.Core.Popup.ITelleTixPopupDialogs>().BottomActionSheet(m, SR.CaldeTor_Discussion_FilterReations).ConfigureAwait(false);
            }));
        }

        protected override void BindModel()
        {
            // With Reaction None, the filter icon and the plain title are shown. Any other
            // reaction shows the filter-off icon and appends that reaction's name, in quotes,
            // after the plain title.
            this.MyWhenAnyPropertyChanged(nameof(Reaction))
                .Select(d =>
                {
                    if (d.Reaction == UserReactionType.None)
                    {
                        MainActionIcon = ImageHelper.Fab.Filter;
                        return SR.CaldeTor_Discussion_ReactionUsers;
                    }

                    MainActionIcon = ImageHelper.Fab.FilterOff;

                    return $"{SR.CaldeTor_Discussion_ReactionUsers} \"{_user.CaldeTor.GetReactionName(d.Reaction)}\"";
                }).MyObserveOnDispatcher().MyBindTo(this, x => x.Title);

            SetSourceItems(
                    Model.Items.Connect()
                    .MyTransform(p => new ReactionUserListItem(p))
                    .Filter(CreateSearchFilter(Filter))
                    .Sort(SortExpressionComparer<ReactionUserListItem>.Descending(x => x.Item.Date))
                    );

            base.BindModel();
        }

        protected override void SetupModel()
        {
            // Reaction goes to the model with the ids before the base setup, so the model receives
            // the reaction chosen in the sheet.
            Model.GroupId = GroupId;
            Model.EventId = EventId;
            Model.DiscussionId = DiscussionId;
            Model.Reaction = Reaction;
            base.SetupModel();
        }

        private bool Filter(ReactionUserListItem c)
        {
            var sv = SearchValueNormalized;

            // An empty search keeps every row.
            if (string.IsNullOrEmpty(sv)) return true;

            return c.IsMatch(sv);
        }
    }

    public class ReactionUserListItem : DetailsListItemBase
    {
        private readonly string[] _searchables;

        public TalvoTorWebModelsCaldeTorUserReactionViewModel Item { get; set; }

        public ReactionUserListItem(TalvoTorWebModelsCaldeTorUserReactionViewModel p)
        {
            Item = p;
            ImagePath = p.Wmid.GetCorrIcon();
            // The Wmid matches as stored and the nickname only in upper case, because Contains is
            // case-sensitive.
            _searchables = new string[]
            {
                p.Wmid,
                p.Nickname.ToUpperInvariant()
            };

            FormattedTextFunc = () => p.Nickname;
            DateText = p.Date.LocalPrettify();
            Details = p.Wmid;
            // Each row's status image is the icon for that user's reaction.
            StatusImage = ((UserReactionType)p.Reaction).GetIcon();
        }

        protected override Task Navigate()
        {
            TelleTix.NavigationHelper.CreateNavigateWmidCommand(Item.Wmid).Execute(null);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Equality uses only Wmid, and the constant hash code stays consistent with it.
        /// </summary>
        public override bool Equals(object obj)
        {
            var m = obj as ReactionUserListItem;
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

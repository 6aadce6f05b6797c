/*
 * Turns one group record into a list row. The constructor works out the title, the details line,
 * the hidden label, the badge counts and the upper-cased search strings once. IsMatch then filters
 * rows against those strings, and Navigate runs the injected callback or opens a feed page for the
 * group.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using App.Utils;
using App.Utils.Extensions;
using IO.Swagger.Model;
using Resx;
using TelleTix.Extensions;

namespace TelleTix.ViewModels.CaldeTor {
	public class GroupListItem : DetailsListItemBase {
		readonly Func<GroupListItem, Task> _navigate;
		/// <summary>
		/// Upper-cased name and descriptions, with null or empty ones left out; IsMatch uses a
		/// case-sensitive Contains, so it only ignores case when sv is upper-cased too.
		/// </summary>
		readonly string[] _searchables;
		public TalvoTorWebModelsCaldeTorGroupViewModel Item { get; set; }
		private int newEventsCount;
		private int newDiscussionsCount;

		public GroupListItem(TalvoTorWebModelsCaldeTorGroupViewModel p, Func<GroupListItem, Task> navigate = null) {
			_navigate = navigate;
			ImageCacheDuration = ForeverImageCacheDuration;
			Item = p;
			ImagePath = p.GetIcon();
			_searchables = new[] {
							p.Name.ToUpperInvariant(),
							p.DescFull?.ToUpperInvariant(),
							p.DescShort?.ToUpperInvariant()
						}.Where(x => !string.IsNullOrEmpty(x)).ToArray();
			Text = p.Name;
			var details = string.IsNullOrWhiteSpace(p.DescShort) ? p.DescFull : p.DescShort;
			if (!string.IsNullOrEmpty(details)) {
				Details = details.ReplaceAllNewLinesWithSpace().Trim();
			}
			Group = p.PanelInvisible() ? SR.CaldeTor_Groups_Hidden : "";
			NewEventsCount = p.NewEvents;
			// New events take priority over discussions: 3 new events and 5 discussions give
			// counts of 3 and 0.
			NewDiscussionsCount = p.NewEvents > 0 ? 0 : p.NewDiscussions;
		}

		protected override Task Navigate() {
			if (_navigate != null) {
				return _navigate(this);
			}
			return Navigation.PushAsync<FeedViewModel>((v, page) => { v.Group = Item; }, false);
		}

		public override bool Equals(object obj) {
			// Rows with the same Uid but different counts compare unequal; the constant
			// GetHashCode stays consistent with this.
			return obj is GroupListItem a && Item?.Uid == a.Item?.Uid && NewEventsCount == a.NewEventsCount && NewDiscussionsCount == a.NewDiscussionsCount;
		}

		public override int GetHashCode() {
			return 0;
		}

		public bool IsMatch(string sv) {
			return _searchables.Any(z => z.Contains(sv));
		}

		public int NewEventsCount {
			get => newEventsCount;
			set => SetProperty(ref newEventsCount, value, nameof(NewEventsCount));
		}

		public int NewDiscussionsCount {
			get => newDiscussionsCount;
			set => SetProperty(ref newDiscussionsCount, value, nameof(NewDiscussionsCount));
		}
	}
}

/*
 * Row model for one Telepay category: it shows the category name as its title with the category
 * icon, and tapping it opens Operators limited to that category. Rows built from categories are
 * equal when their Id and Name match.
 */
using System;
using System.Threading.Tasks;
using IO.Swagger.Model;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.ViewModels.Pay;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Telepay
{
    public class TelepayIndexListItem : PayListItem
    {
        public TalvoTorWebModelsTelepayCategory Category { get; set; }

        private int _notificationsCount;

        /// <summary>
        /// The count on the row's badge (the customer bills row shows the unpaid bills).
        /// </summary>
        public int NotificationsCount
        {
            get => _notificationsCount;
            set => SetProperty(ref _notificationsCount, value);
        }

		/// <summary>
		/// Passes the category name and icon to the title constructor, then stores the category
		/// that Navigate and Equals read.
		/// </summary>
		public TelepayIndexListItem(TalvoTorWebModelsTelepayCategory x) : this(x.Name, null, x.GetIcon())
		{
            Category = x;
        }

		protected override Task Navigate()
		{
			return Navigation.PushAsync<Operators>((v, page) =>
			{
				// Operators gets a one-element list, so it shows only this row's category.
				v.Categories = new System.Collections.Generic.List<TalvoTorWebModelsTelepayCategory>() { Category };
			}, false);
		}

        public TelepayIndexListItem(string title, string details = null, ImageSource image = null)
        {
            // The title is rebuilt on each call of FormattedTextFunc from the title captured here.
            this.FormattedTextFunc = () =>
            {
                var formattedTitle = new FormattedString();
                formattedTitle.Spans.Add(title.CreateSpan());

                return formattedTitle;
            };

            // When details is null or empty, Details keeps its inherited value.
            if (!string.IsNullOrEmpty(details))
            {
                Details = details;
            }
            ImagePath = image;
        }

		public override bool Equals(object obj)
		{
			var to = obj as TelepayIndexListItem;
			return to != null && Equals(to);
		}

        bool Equals(TelepayIndexListItem to)
        {
            // Only rows built from a category compare by value; other rows use the base
            // comparison.
            if (this.Category != null && to.Category != null)
            {
                return this.Category.Id == to.Category.Id && this.Category.Name == to.Category.Name;
            }

            return base.Equals(to);
        }

        public override int GetHashCode()
		{
			// Every instance hashes alike, so hashed collections decide equality through Equals
			// alone.
			return 0;
		}
    }
}

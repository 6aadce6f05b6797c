/*
 * Lists a user's Telepay payment templates with search, optional grouping by category and edit and
 * delete actions. Each template from the model is joined with its contractor and a category to
 * make a TemplateListItem; templates missing either are dropped. The same filtered item stream
 * feeds both the flat list and the grouped view, keyed by category name. Grouping follows a stored
 * setting, and when none is chosen it turns on automatically for larger multi-category lists.
 * Changes to the template or group collections re-evaluate it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using DynamicData;
using IO.Swagger.Model;
using TelleTix.Cells;
using TelleTix.Core;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Model;
using TelleTix.Core.Mvvm;
using TelleTix.Core.Settings;
using TelleTix.Extensions;
using TelleTix.Models.Telepay;
using TelleTix.Pages;
using TelleTix.ViewModels.Telepay.Templates;
using Xamarin.Essentials;
using Xamarin.Forms;
using TalvoTor.Api.Core.Telepay;
using App.Core.Settings;
using Resx;

namespace TelleTix.ViewModels.Telepay.Templates
{
    /// <summary>
    /// Seeds a PayDataSource from a template, contractor id or payment. Only the template
    /// constructor fills Name, Category and TemplateId.
    /// </summary>
    public class TemplateDataSource : PayDataSource
    {
        public int Category { get; set; }

        public string Name { get; set; }

        public long TemplateId { get; set; }

        public TemplateDataSource(TalvoTorWebModelsTelepayPaymentTemplate t) : base(t)
        {
            Name = t.Name;
            Category = t.Category;
            TemplateId = t.Id;
        }

        public TemplateDataSource(ShortContractor n) : base(n.Id) { }

        public TemplateDataSource(TalvoTorWebModelsTelepayPayment t) : base(t) { }
    }

    public class TemplateListItem : DetailsListItemBase
    {
        protected string[] _searchables;

        public long Id { get; set; }
        public string Name { get; set; }
        public TalvoTorWebModelsTelepayPaymentTemplate Item { get; set; }
        public ShortContractor Contractor { get; set; }

        protected override async Task Navigate()
        {
            await ListItemBase.Navigation.PushAsync<Pay>((vm, p) => vm.PayDataSource = new PayDataSource(Item));
        }

        public TemplateListItem(TalvoTorWebModelsTelepayPaymentTemplate p, ShortContractor contractor, TalvoTorWebModelsTelepayCategory category, QuaritroUserModel user, ICommand refreshCommand)
        {
            Id = p.Id;

            FormattedTextFunc = () => new FormattedString { Spans = { new Span() { Text = p.Name } } };
            FormattedDetailsFunc = () => new FormattedString { Spans = { new Span() { Text = p.Account ?? Resx.SR.Telepay_Pay_NotSet } } };
            ImagePath = contractor.GetIcon();
            ImageCacheDuration = ForeverImageCacheDuration;
            Group = category.Name;

            Item = p;
            Contractor = contractor;

            Name = p.Name;

            // Search text combines upper-cased contractor names, template name and account (empty
            // when unset), with duplicates removed by Union.
            _searchables = contractor.Names.Select(x => x.ToUpperInvariant()).Union(new[] { p.Name.ToUpperInvariant(), p.Account?.ToUpperInvariant() ?? string.Empty }).ToArray();

            // Templates marked Immutable get no edit or delete context actions.
            if (!p.Immutable)
            {
                var items = new List<MenuItem>
                {
                    new MenuItem
                    {
                        Text = SR.Telepay_Templates_Edit,
                        Command = NavigationHelper.EditTelepayTemplate,
                        CommandParameter = p,
                        IconImageSource="assets/all/toolbar/edit.png"
                    },
                    new MenuItem
                    {
                        Text = SR.Telepay_Templates_Delete,
                        IsDestructive = true,
                        IconImageSource="assets/all/toolbar/toolbar_delete.png",
                        Command = new ApiCallCommand(async () =>
                        {
                            // Deletion happens only after the user confirms. Afterwards the list's
                            // refresh command reloads it.
                            if (await UserDialogsHelper.Confirm(string.Format(SR.Telepay_Templates_DeleteConfirmationTemplate, p.Name)))
                            {
                                await user.Templates.Delete(p.Id);
                                refreshCommand.Execute(null);
                            }
                        })
                    }
                };

                AddContextAction(items);
            }
        }

        public bool IsMatch(string value)
        {
            // Matches by substring against the upper-cased search strings; Contains is
            // case-sensitive.
            return _searchables.Any(z => z.Contains(value));
        }

        public override bool Equals(object obj)
        {
            if (!(obj is TemplateListItem item))
            {
                return false;
            }

            return Id == item.Id && Name == item.Name;
        }

        public override int GetHashCode()
        {
            // Every item returns the same hash, so hash-based collections fall back entirely to
            // Equals, which compares Id and Name.
            return 0;
        }
    }

    [RegisterViewAttribite(typeof(ListPage<TelleTixAvatarTwoRowTemplateSelector>))]
    public class Templates : ListViewModelBase<TemplateListItem, TemplatesModel>
    {
        private readonly QuaritroUserModel _user;
        private readonly QuaritroClientSettings _cs;

        public Templates(QuaritroUserModel user, QuaritroClientSettings cs) : base(addRefreshToolbarItem: true)
        {
            UseCached = true;
            _user = user;
            _cs = cs;
            SearchVisible = true;
            Title = SR.Telepay_Templates_Title;
            AddMainAction(SR.Telepay_Templates_Add, ImageHelper.Actions.CreateTemplate, new Command(async () =>
            {
                await Navigation.PushAsync<CreateTemplateCategories>(false).ConfigureAwait(false);
            }));
            UpdateType = 401;
        }

        protected bool GetGroupingEnabled()
        {
            // With the setting at the enum's default value, grouping turns on automatically: 8
            // templates in 2 groups are grouped, while 7 templates or a single group are not.
            // Otherwise only an explicit ByGroup groups.
            if (_cs.GroupTelepayTemplates == default(ListGrouping) &&
                Model.Templates.Count > 7 &&
                Model.Groups.Count > 1)
            {
                return true;
            }

            return _cs.GroupTelepayTemplates == ListGrouping.ByGroup;
        }

        protected override void OnGroupToggled()
        {
            // Stores the opposite of the current state as ByGroup or None.
            var newValue = GroupingEnabled ? ListGrouping.None : ListGrouping.ByGroup;
            _cs.GroupTelepayTemplates = newValue;
        }

        private bool Filter(TemplateListItem c)
        {
            var val = SearchValueNormalized;
            // An empty search keeps every item.
            if (string.IsNullOrEmpty(val))
            {
                return true;
            }

            return c.IsMatch(val);
        }

        protected override void BindModel()
        {
            // Items that CreateTemplateListItem returns as null are removed before the search
            // filter runs.
            var itemsSource = Model.Templates
                .Connect()
                .MyTransform(CreateTemplateListItem)
                .Filter(x => x != null)
                .Filter(CreateSearchFilter(Filter));

            SetSourceItems(itemsSource);

            // Groups are built from the already filtered stream, so search narrows the grouped
            // view too. Each group is keyed and titled by the item's category name.
            var groupsSource = itemsSource
                .Transform(x => (ListItemBase)x)
                .GroupOn(x => x.Group)
                .Transform(g => new Group(g.List)
                {
                    Title = g.GroupKey,
                    ShortGroupName = g.GroupKey
                });

            SetSourceGroups(groupsSource);

            // GetGroupingEnabled depends on template and group counts, so changes to either
            // collection recompute it on the dispatcher.
            Model
                .Templates
                .Connect()
                .MyObserveOnDispatcher()
                .Subscribe(x => UpdateCanGroup());

            Model
                .Groups
                .Connect()
                .MyObserveOnDispatcher()
                .Subscribe(x => UpdateCanGroup());

            base.BindModel();
        }

        private void UpdateCanGroup()
        {
            GroupingEnabled = GetGroupingEnabled();
        }

        private TemplateListItem CreateTemplateListItem(TalvoTorWebModelsTelepayPaymentTemplate p)
        {
            var contractor = Model.Contractors.FirstOrDefault(x => x.Id == p.Contractor);
            if (contractor == null)
            {
                return null;
            }

            // Uses the template's own category when it is positive and known. Otherwise it uses
            // the contractor's first category: Category 0, or 12 when 12 is not in Categories,
            // both fall back to contractor.Categories[0].
            var cat = p.Category > 0 && Model.Categories.Any(x => x.Id == p.Category) ? p.Category : contractor.Categories[0];
            var category = Model.Categories.FirstOrDefault(x => x.Id == cat);
            // Templates whose resolved category is not in the model are left out of the list.
            if (category == null)
            {
                return null;
            }
            
            return new TemplateListItem(p, contractor, category, _user, RefreshCommand);
        }
    }
}

/*
 * Shows the Telepay categories a template can be created from and passes the chosen one to
 * CreateTemplateOperators. BindModel keeps a live list of the categories that have contractors,
 * sorted by contractor count. Update rebuilds every row whenever that list changes, and the rows
 * reach the base list through _results. Main categories get their own rows and the rest are
 * grouped under one Other row; when there is no main category, every category gets its own row.
 */
using App.Core.Exceptions;
using App.Core.Model;
using App.Core.Validation;
using DynamicData;
using DynamicData.Binding;
using IO.Swagger.Model;
using Resx;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TelleTix.Cells;
using TelleTix.Controls.Models;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Mvvm;
using TelleTix.Extensions;
using TelleTix.Models;
using TelleTix.Pages;
using Xamarin.Forms;
using Api.Core;
using App.Utils;

namespace TelleTix.ViewModels.Telepay.Templates
{
    [RegisterViewAttribite(typeof(ListPage<TelleTixAvatarTwoRowTemplateSelector>))]
    public class CreateTemplateCategories : ListViewModelBase<CreateTemplateCategoryListItem, DependeniesModel>
    {
        private readonly Core.Model.QuaritroUserModel _user;
        private IObservableList<TalvoTorWebModelsTelepayCategory> _categories;
        private readonly SourceList<CreateTemplateCategoryListItem> _results = new SourceList<CreateTemplateCategoryListItem>();

        public CreateTemplateCategories(Core.Model.QuaritroUserModel user) : base(true, false)
        {
            _user = user;
            Title = SR.Telepay_Categories_Title;
            UseCached = true;

            Model.AddDeps(
                _user.Telepay.Categories);
        }

        protected override void BindModel()
        {
            // Categories with zero contractors are dropped, and the rest are ordered from most to
            // fewest contractors.
            _categories = _user.Telepay.Categories.Connect()
                .Filter(x => x.ContractorsCount > 0)
                .Sort(SortExpressionComparer<TalvoTorWebModelsTelepayCategory>.Descending(x => x.ContractorsCount))
                .AsObservableList();

            // Each change to the filtered list reruns Update after MyObserveOnDispatcher.
            _categories.Connect()
                .MyObserveOnDispatcher()
                .Subscribe(_ => Update());
            SetSourceItems(_results.Connect());
            base.BindModel();
        }

        private void Update()
        {
            var listItems = new List<CreateTemplateCategoryListItem>();

            var main = _categories.Items
                .Where(x => x.IsMain)
                .ToList();

            // Where keeps the sorted order. For example, A (main, 10 contractors), B (5) and C
            // (main, 3) give the rows A, C, Other, and Other opens operators for B only.
            if (main.Any())
            {
                listItems.AddRange(main
                    .Select(x => new CreateTemplateCategoryListItem(x)));

                var other = _categories.Items
                    .Where(x => !x.IsMain)
                    .ToList();

                listItems.Add(new CreateTemplateCategoryListItem(SR.Telepay_Index_OtherCategory,
                    image: ImageHelper.Telepay.OtherCategory)
                {
                    NavigateCommand = new Command(async () =>
                    {
                        // The list in other is fixed when the row is built; the next Update builds
                        // a new row with a fresh list.
                        await Navigation.PushAsync<CreateTemplateOperators>((v, page) => { v.Categories = other; }).ConfigureAwait(false);
                    })
                });
            }
            else
            {
                listItems.AddRange(_categories.Items
                    .Select(x => new CreateTemplateCategoryListItem(x)));
            }

            _results.Update(listItems);
        }
    }

    public class CreateTemplateCategoryListItem : DetailsListItemBase
    {
        public TalvoTorWebModelsTelepayCategory Item { get; set; }

        /// <summary>
        /// Details is assigned only for a non-empty string, while ImagePath is assigned even when
        /// it is null.
        /// </summary>
        public CreateTemplateCategoryListItem(string title, string details = null, ImageSource image = null)
        {
            FormattedTextFunc = () => new FormattedString { Spans = { title.CreateSpan() } };
            
            if (!string.IsNullOrEmpty(details))
            {
                Details = details;
            }

            ImagePath = image;
        }

        /// <summary>
        /// Rows made with the title-only constructor, such as Other, leave Item null and get their
        /// own NavigateCommand in Update.
        /// </summary>
        public CreateTemplateCategoryListItem(TalvoTorWebModelsTelepayCategory p) : this(p.Name, image: p.GetIcon())
        {
            Item = p;
        }

        protected override Task Navigate()
        {
            // Opens the operator list limited to this row's single category.
            return Navigation.PushAsync<CreateTemplateOperators>((v, page) =>
            {
                v.Categories = new List<TalvoTorWebModelsTelepayCategory>{Item};
            });
        }
    }
}

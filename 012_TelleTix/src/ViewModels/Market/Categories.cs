/*
 * Builds the market's category menu. After the user's market sections load, each section becomes a
 * list entry showing its name and count. A section with nested folders or sections instead becomes
 * an entry that opens a further actions page listing those children. The whole tree is converted
 * recursively up front, so every level's entries exist before any page is opened.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using App.Core.Model;
using Api.Core;
using TelleTix.Pages;
using TelleTix.Views;
using TelleTix.Core.Model;
using DynamicData;
using Resx;
using IO.Swagger.Model;

namespace TelleTix.ViewModels.Market
{
    [RegisterViewAttribite(typeof(TelleTixActionsPage))]
    public class Categories : ActionsBase
    {
        private readonly QuaritroUserModel _user;

        public Categories(QuaritroUserModel user) : base()
        {
            _user = user;
            Title = SR.Market_Categories_Title;
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            // ConfigureAwait(true) resumes on the calling context, which is where SourceItems is
            // filled afterwards.
            await _user.Market.Sections.Load(mode).ConfigureAwait(true);

            var actionItems = _user.Market.Sections.Items
                .Select(x => ToActionItem(x))
                .Where(x => x != null)
                .ToList();
            actionItems.ForEach(x => x.Group = SR.Purse_SendActions_Title);

            SourceItems.AddRange(actionItems);
        }

        private DetailsListItemBase ToActionItem(TalvoTorWebModelsMarketSectionModel x)
        {
            // A null Folders or Sections collection is treated as empty, so the Union below always
            // has two sequences. For example, a section with two folders and no subsections yields
            // two children.
            var first = x.Folders?.Select(f => ToActionItem(f)) ?? new List<DetailsListItemBase>();
            var second = x.Sections?.Select(s => ToActionItem(s)) ?? new List<DetailsListItemBase>();
            var children = first.Union(second).ToList();

            if (children.Count > 0)
            {
                return new ActionListItem<MethodsActions>(x.Name, (t,p) =>
                {
                    t.Title = x.Name;
                    t.InitialItems.AddRange(children);
                })
                {
                    Details = x.Count.ToString()
                };
            }

            return new ActionListItem()
            {
                Text = x.Name,
                Details = x.Count.ToString()
            };
        }
    }
}

/*
 * Shows the correspondents the current user has in common with the WMID set on this view model.
 * SetupModel copies that Wmid into the model before base setup runs. BindModel turns each
 * correspondent into a row, filters the rows by the search text and sorts them by Nick in
 * descending order. Tapping a row opens CorrDetailsIndex for that correspondent's Wmid.
 */
using System;
using System.Reactive.Linq;
using DynamicData;
using DynamicData.Binding;
using TelleTix.Cells;
using TelleTix.Extensions;
using TelleTix.Models.CommonCorrespondents;
using TelleTix.Pages;
using Resx;
using Xamarin.Forms;

namespace TelleTix.ViewModels.CommonCorrespondents;

[RegisterViewAttribite(typeof(ListPage<TelleTixAvatarTwoRowTemplateSelector>))]
public class CommonCorrsModel : ListViewModelBase<CorrListItem, ListModel>
{
    /// <summary>
    /// Set by the caller before setup, because SetupModel copies it into the model.
    /// </summary>
    public string? Wmid { get; set; }

    public CommonCorrsModel()
        : base(false, true)
    {
        ListEmptyMessage = SR.Messages_AddChat_NotFound;
        IsPullToRefreshEnabled = false;
        Title = SR.Correspondent_CommonCorrs_Title;
        PopOnInitException = true;
    }

    protected override void SetupModel()
    {
        Model.Wmid = Wmid;
        base.SetupModel();
    }

    protected override void BindModel()
    {
        // The filter uses ClearAndReplace when it changes. The descending sort puts a Nick of
        // "zed" above "amy".
        SetSourceItems(Model.Correspondents.Connect().MyTransform(CreateListItem).Filter(CreateSearchFilter(Filter), ListFilterPolicy.ClearAndReplace).Sort(SortExpressionComparer<CorrListItem>.Descending(x => x.Nick)));
        base.BindModel();
    }

    private bool Filter(CorrListItem x)
    {
        // An empty search shows every row. Otherwise a row shows only if it matches the normalized
        // search text.
        return string.IsNullOrEmpty(SearchValue) || x.IsMatch(SearchValueNormalized);
    }

    private CorrListItem CreateListItem(IO.Swagger.Model.TalvoTorWebModelsCorrespondentsCorrespondent p)
    {
        var item = new CorrListItem(p);
        item.NavigateCommand = new Command(async () =>
        {
            // The lambda reads item.Wmid at tap time and assigns it to the new page's view model
            // before the page is pushed.
            await Navigation.PushAsync<CorrDetailsIndex>((v, page) => { v.Wmid = item.Wmid; }, false).ConfigureAwait(false);
        });
        return item;
    }
}

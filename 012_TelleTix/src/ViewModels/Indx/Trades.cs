/*
 * Lists the trades of one tool over a date period. ToolId and the period bounds are copied into
 * TradesModel before the base setup. Each model row becomes a TradesListItem. The title gains the
 * tool name once, after the first load finishes.
 */
using System;
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Model;
using TelleTix.Cells;
using TelleTix.Core.Extensions;
using TelleTix.Core.Ioc;
using TelleTix.Core.Mvvm;
using TelleTix.Extensions;
using TelleTix.Models.Indx;
using TelleTix.Pages;
using Resx;
using TelleTix.Views;
using Xamarin.Forms;

using DynamicData;
using DynamicData.Binding;

namespace TelleTix.ViewModels.Indx
{
  [RegisterViewAttribite(typeof(TelleTixDatePeriodListPage<TelleTixAvatarThreeRowTemplateSelector>))]
  public class Trades : PeriodListViewModelBase<TradesListItem, TradesModel>
  {
    #region Properties

    public int ToolId { get; set; }
    public string ToolName { get; set; }

    private bool _isBuy;
    public bool IsBuy
    {
      get => _isBuy;
      set => SetProperty(ref _isBuy, value);
    }

    #endregion

    private bool _isInitRequest = true;

    public Trades()
    {
      Title = SR.Indx_Trades_Title;

      // The default period starts ten years back, so the first request spans a long history unless
      // From is changed.
      from = DateTime.Now.AddYears(-10);
      PopOnInitException = true;
    }

    protected override async Task LoadData(ApiRequestMode mode)
    {
      await base.LoadData(mode).ConfigureAwait(true);

      // This runs only after the first load. Later refreshes keep the title. ToolName must be set
      // by then, or the title starts with " - ".
      if (_isInitRequest)
      {
        _isInitRequest = false;
        Title = $"{ToolName} - {SR.Indx_Trades_Title}";
      }
    }

    protected override void SetupModel()
    {
      // ToolId has to be assigned before setup, because the request is built from these model
      // values.
      Model.Id = ToolId;

      Model.From = From;
      Model.To = To;

      base.SetupModel();
    }

    protected override void BindModel()
    {
      SetSourceItems(
        Model.Items
        .Connect()
        .MyTransform(p => new TradesListItem(p)));

      base.BindModel();
    }
  }
}

/*
 * Base for dialog-style list view models: calls the list base with both flags false, turns
 * pull-to-refresh off, and leaves the history and refresh commands for others to assign.
 */
using System.Windows.Input;
using TelleTix.Models;
using TelleTix.ViewModels;

namespace App.ViewModels;

public abstract class DialogViewModelBase<T,TModel>: ListViewModelBase<T,TModel> where TModel: Model
{
    protected DialogViewModelBase() : base(false, false) {
        IsPullToRefreshEnabled=false;
    }

    public ICommand LoadHistoryCommand { get; set; }
    public ICommand PullToRefreshCommand { get; set; }
}

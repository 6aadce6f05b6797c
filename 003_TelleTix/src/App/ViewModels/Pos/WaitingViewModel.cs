/*
 * Abstract view model for a waiting screen with bindable text, a cancel command and a list of
 * async callbacks to run on success.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using TelleTix.Core.Tracking;
using TelleTix.ViewModels;

namespace App.ViewModels.Pos;

public abstract class WaitingViewModel: DataViewModelBase
{
    #region Properties
    private List<Func<Task> >? _successCallbacks;
    /// <summary>
    /// Created on first use with capacity 1, so views that never register a callback allocate no
    /// list.
    /// </summary>
    protected List<Func<Task>> SuccessCallbacks => _successCallbacks??=new List<Func<Task>>(1);
    public void AddSuccessCallback(Func<Task>? func)
    {
        // Null callbacks are ignored, so callers can pass optional handlers directly.
        if (func==null) return;
        SuccessCallbacks.Add(func);
    }

    private string text;

    public string Text { get => text; set => SetProperty(ref text, value); }

    private ICommand cancelCommand;
    public ICommand CancelCommand { get => cancelCommand; set => SetProperty(ref cancelCommand, value); }
    #endregion
    
}

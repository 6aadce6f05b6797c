/*
 * Abstract list item for a dialog message with bindable title, text size, direction, delivery
 * state and retry flag. Every setter goes through the base item's SetProperty.
 */
namespace App.ViewModels;

public abstract class DialogMessage: global::TelleTix.ViewModels.ListItemBase
{
    private string title;
    private double textFontSize;
    private bool isIncome;
    private MessageStates _state;
    private bool _canRetry;

    /// <summary>
    /// The font size is fixed at construction but stays settable afterwards.
    /// </summary>
    protected DialogMessage(double fs) {
        TextFontSize=fs;
    }

    public string Title { get=>title; set => SetProperty(ref title, value); }

    public double TextFontSize { get => textFontSize; set => SetProperty(ref textFontSize, value); }

    public bool IsIncome { get => isIncome; set => SetProperty(ref isIncome, value); }

    public MessageStates State {
        get { return _state; }
        set { SetProperty(ref _state, value); }
    }

    public bool CanRetry {
        get { return _canRetry; }
        set { SetProperty(ref _canRetry, value); }
    }
}

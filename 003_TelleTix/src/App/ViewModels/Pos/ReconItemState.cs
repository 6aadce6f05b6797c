namespace App.ViewModels.Pos;

/// <summary>
/// State of a POS invoice as the check-invoice-state call reports it (its State field);
/// the waiting screen opens payment while in progress and closes on the others.
/// </summary>
public enum ReconItemState
{
    InProgress = 0,
    Done = 1,
    Cancelled = 2,
    ErrorAccess = 3,
    ErrorBalance = 4,
    ErrorOther = 5
}

namespace TelleTix.Core.Comissions
{
    /// <summary>
    /// Commission value: a factor with optional Min and Max values.
    /// </summary>
    public interface ICommissionValue
    {
        double Factor { get; }
        double? Min { get; }
        double? Max { get; }
    }
}

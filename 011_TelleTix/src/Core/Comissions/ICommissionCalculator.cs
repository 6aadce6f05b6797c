namespace TelleTix.Core.Comissions
{
    /// <summary>
    /// Returns an available amount for a system, type and balance; granularity defaults to 0.01.
    /// </summary>
    public interface ICommissionCalculator
    {
        decimal Available(int system, string type, decimal balance, double? granularity = 0.01);
    }
}

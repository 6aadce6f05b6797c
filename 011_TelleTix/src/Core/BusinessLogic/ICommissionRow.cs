using TelleTix.Core.Comissions;

namespace TelleTix.Core.BusinessLogic
{
    /// <summary>
    /// One commission rule: the system and prefix it applies to, with its rate and bounds.
    /// </summary>
    public interface ICommissionRow : ICommissionKey, ICommissionValue
    {
    }
}

using System;

namespace TelleTix.Core.Comissions
{
    /// <summary>
    /// Equatable commission key made of a system number and a prefix.
    /// </summary>
    public interface ICommissionKey : IEquatable<ICommissionKey>
    {
        int System { get; }
        string Prefix { get; }
    }
}

using System;

namespace TelleTix.Core.Ioc
{
    /// <summary>
    /// What the app asks of its IoC container.
    /// </summary>
    public interface IResolver
    {
        /// <summary>
        /// The instance, or null when the type cannot be resolved.
        /// </summary>
        T Resolve<T>() where T : class;

        object Resolve(Type type);

        bool IsRegistered(Type type);

        bool IsRegistered<T>() where T : class;
    }
}

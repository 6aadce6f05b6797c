namespace TinyIoC
{
    using System.Linq.Expressions;

    public enum NamedResolutionFailureActions
    {
        /// <summary>
        /// When the named registration is absent, retries without the name.
        /// </summary>
        AttemptUnnamedResolution,

        /// <summary>
        /// Fail resolution if type/name pair are not registered
        /// </summary>
        Fail
    }

    /// <summary>
    /// Registration options for "Resolve" operations
    /// </summary>
    public enum UnregisteredResolutionActions
    {
        /// <summary>
        /// Attempt to resolve unregistered type
        /// </summary>
        AttemptResolve,

        /// <summary>
        /// Fail resolution if type is not registered
        /// </summary>
        Fail,

        /// <summary>
        /// Attempts resolution only for unregistered generic types.
        /// </summary>
        GenericsOnly
    }
}

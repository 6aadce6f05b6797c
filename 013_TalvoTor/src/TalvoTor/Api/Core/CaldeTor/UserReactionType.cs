namespace TalvoTor.Api.Core.CaldeTor
{
    /// <summary>
    /// Only member is Any = 0, which is also the default value.
    /// </summary>
    public enum UserReactionType
    {
        Any = 0,
        // The name the reaction filter gives "no filter".
        None = Any
    }
}

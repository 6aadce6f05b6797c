namespace TalvoTor.Api.Core.Checkin
{
    /// <summary>
    /// Unknown is -1, so the default value 0 means LocationOnly.
    /// </summary>
    public enum LocationRequestType
    {
        Unknown = -1,

        LocationOnly = 0,

        LocationAndPhoto = 1,
        
        LocationAndVideo = 2
    }
}

namespace TalvoTor.Api.Core.Checkin
{
    /// <summary>
    /// None is -1, so the default value 0 means CurrentLocation.
    /// </summary>
    public enum LocationRequestType
    {
        None = -1,

        CurrentLocation = 0,

        Photo = 1,
        
        Video = 2,

        Text = 3,

        PhotoRequest = 4,

        VideoRequest = 5,

        Address = 6,

        AddressOrPoint = 7
    }
}

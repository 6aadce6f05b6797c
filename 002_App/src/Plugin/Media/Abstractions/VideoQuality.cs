/*
 * Video quality from Low = 0 to High = 2.
 */
namespace Plugin.Media.Abstractions
{
    public enum VideoQuality  : int
    {
        Low    = 0,
        Medium = 1,
        High   = 2
    }
}

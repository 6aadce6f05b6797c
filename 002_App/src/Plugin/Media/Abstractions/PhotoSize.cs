/*
 * Photo sizes from 0 to 5; Small is 0, so default(PhotoSize) is Small.
 */
namespace Plugin.Media.Abstractions
{
    public enum PhotoSize : int
    {
        Small = 0,
        Medium = 1,
        Large = 2,
        Full = 3,
        Custom= 4,
        MaxWidthHeight = 5
    }	
}

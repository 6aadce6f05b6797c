/*
 * Kinds of file preview; an unset value reads as Unknown, member zero.
 */
namespace TelleTix.Core.WmFiles
{
    public enum PreviewTypes 
    {
        Unknown,
        Image,
        Office,
        Audio,
        Video
    }
}

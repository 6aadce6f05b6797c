/*
 * Theme choices; No is member zero, so an unset value means No.
 */
namespace TelleTix.Core.Settings
{
    public enum TelleTixThemes
    {
        No,
        Light,
        Dark,
        Black
    }
}

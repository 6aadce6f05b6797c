/*
 * IStatusBar implementation whose height is always zero.
 */
namespace TelleTix.Core
{
    public class NoStatusBar : IStatusBar
    {
        public int GetHeight() => 0;
    }
}

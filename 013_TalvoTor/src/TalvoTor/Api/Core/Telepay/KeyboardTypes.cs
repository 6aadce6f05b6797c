/*
 * Keyboard kinds; Default is zero, so an unset value means Default.
 */
namespace TalvoTor.Api.Core.Telepay
{
    public enum KeyboardTypes
    {
        Default = 0,

        Numeric = 1,
    }
}

/*
 * Group visibility numbered implicitly 0 to 3, Public being the default.
 */
namespace TalvoTor.Api.Core.CaldeTor
{
    public enum GroupOptionVisibility
    {
        Public,

        Private,

        Secret,

        WMPublic
    }
}

/*
 * Gives "OK" for a passing security check item and the localized failure text otherwise.
 */
using IO.Swagger.Model;

namespace TelleTix.Extensions
{
    public static class TalvoTorWebModelsSecurityStateItemExtensions
    {
        public static string GetStatus(this TalvoTorWebModelsSecurityStateItem p)
        {
            return p.IsOk
                ? "OK"
                : Resx.SR.SecurityState_Details_Failed;
        }
    }
}

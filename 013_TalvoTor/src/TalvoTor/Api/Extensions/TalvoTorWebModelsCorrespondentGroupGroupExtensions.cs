/*
 * Adds an IsRemovable extension to correspondent groups; it returns the group's CanDelete flag
 * unchanged.
 */
using IO.Swagger.Model;

namespace TalvoTor.Api.Extensions
{
    public static class TalvoTorWebModelsCorrespondentGroupGroupExtensions
    {
        public static bool IsRemovable(
            this TalvoTorWebModelsCorrespondentGroupGroup group) =>
            group.CanDelete;
    }
}

/*
 * Matches a recent-removal info item against a MsgRemType by reading its integer InfoType as enum
 * flags. A Messages query also matches items whose InfoType is zero.
 */
using IO.Swagger.Model;
using TalvoTor.Api.Core;

namespace TalvoTor.Api.Extensions
{
    public static class TalvoTorWebModelsRecentRemoveItemInfoModelExtensions
    {
        /// <summary>
        /// Casts the raw integer InfoType to MsgRemType so Enum.HasFlag can test the requested
        /// bits.
        /// </summary>
        private static bool HasFlag(
            this TalvoTorWebModelsRecentRemoveItemInfoModel m, MsgRemType f) =>
            ((MsgRemType)m.InfoType).HasFlag(f);

        // We need to support messages as default type
        public static bool IsMatch(
            this TalvoTorWebModelsRecentRemoveItemInfoModel m, MsgRemType type) =>
            type == MsgRemType.Messages
                ? m.InfoType == 0 || m.HasFlag(MsgRemType.Messages)
                : m.HasFlag(type);
    }
}

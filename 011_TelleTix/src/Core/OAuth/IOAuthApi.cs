using System.Threading.Tasks;

namespace TelleTix.Core.OAuth
{
    /// <summary>
    /// Предоставляет API для работы со старым deprecated протоколом WMID.OAuth
    /// </summary>
    public interface IOAuthApi
    {
        /// <summary>
        /// All methods are asynchronous, and tokens come back as a pair.
        /// </summary>
        Task<string> GetTokenWmid(string token);

        Task DeleteToken(string token);

        Task<(string token, string refToken)> GetTokensByCode(string code, string verifier);

        /// <summary>
        /// The returned refresh token may be empty; in that case the caller keeps the old one.
        /// </summary>
        Task<(string token, string refreshToken)> RefreshAccessToken(string refresh);
    }
}

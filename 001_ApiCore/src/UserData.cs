/*
 * Holds a user's OAuth tokens and identity and round-trips them through one string joined with
 * "**;**"; Stringify and FromString share the field order name, token type, token, refresh token,
 * user type.
 */
using System;

namespace Api.Core
{
    public class UserData
    {
        public static readonly UserData NoUser = new UserData();

        public UserData() { }

        public UserData(
            string token,
            string userName,
            string tokenType,
            string userType,
            string rt = null)
        {
            OAuthToken = token;
            UserName = userName;
            TokenType = tokenType;
            UserType = userType;
            RefreshToken = rt;
        }

        public string RefreshToken { get; set; }
        public string OAuthToken { get; set; }
        public string UserName { get; set; }
        public string UserType { get; set; }
        public string TokenType { get; set; }

        /// <summary>
        /// Keys users by type and name, e.g. type "WMID" and name "123" give "WMID_123".
        /// </summary>
        public string GetUserKey() => $"{UserType}_{UserName}";

        public string Stringify()
        {
            // Null fields become empty strings here, so FromString reads them back as empty, not
            // null.
            return string.Join(
                "**;**",
                UserName,
                TokenType, 
                OAuthToken,
                RefreshToken,
                UserType);
        }

        public static UserData FromString(string str)
        {
            try
            {
                var vals = str.Split(new[] { "**;**" }, StringSplitOptions.None);
                // A string with only four parts gets user type "WMID"; fewer than four parts, or a
                // null string, throw and make the method return null.
                var userType = vals.Length > 4 ? vals[4] : "WMID";
                return new UserData(vals[2], vals[0], vals[1], userType, vals[3]);
            }
            catch (Exception) { }

            return null;
        }
    }
}

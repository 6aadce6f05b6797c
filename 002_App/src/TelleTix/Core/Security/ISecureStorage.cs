/*
 * Two secure stores: one keeps UserData under an account key and lists those keys, and the other
 * keeps strings under a service and key pair and lists a service's keys.
 */
namespace TelleTix.Core.Security {
    using global::Api.Core;

    public interface ISecureAccountStorage {
        UserData Get(string key);
        string[] GetAccounts();
        void SetSecure(string key, UserData ud);
        void Remove(string key);
    }

    public interface ISecureStorage {
        string GetSecure(string service, string key);
        void Delete(string service, string key);
        string[] GetAllKeys(string service);
        void SetSecure(string service, string key, string value);
    }
}

/*
 * Keeps one key per wmid in secure storage under a single fixed service name, so the wmid is the
 * entry name and GetWmids lists every stored wmid. Each method forwards straight to the wrapped
 * storage with no caching, so results reflect the store at the moment of the call.
 */
using TelleTix.Core.Security;

namespace TelleTix.Core.Login
{
    public class ClassicKeysStorage : IClassicKeysStorage
    {
        private const string Service = "Classic_Key";
        private readonly ISecureStorage _inner;

        public ClassicKeysStorage(ISecureStorage inner)
        {
            _inner = inner;
        }

        public void Add(string wmid, string key)
        {
            _inner.SetSecure(Service, wmid, key);
        }

        public string[] GetWmids()
        {
            return _inner.GetAllKeys(Service);
        }

        public string GetKey(string wmid)
        {
            return _inner.GetSecure(Service, wmid);
        }

        public void Remove(string wmid)
        {
            _inner.Delete(Service, wmid);
        }
    }
}

/*
 * Keeps per-account user data as serialized strings in the secure store under its own service
 * name. This lets account keys be listed and removed apart from other stored settings. Missing or
 * empty entries read back as null.
 */
using System.Security.Cryptography;
using Api.Core;
using App.Utils.Diagnostics;
using Newtonsoft.Json;
using TelleTix.Core.Ioc;
using MessagePack;

namespace TelleTix.Core.Security
{
	public class SecureAccountStorage : ISecureAccountStorage
	{
		private const string Service = "Api_Tokens";

		private readonly ISecureStorage _inner;

		public SecureAccountStorage(ISecureStorage inner)
		{
			_inner = inner;
		}

		public UserData Get(string key)
		{
			Timestamp.Get();
			
			string str = _inner.GetSecure(Service, key);
			return string.IsNullOrEmpty(str) ? null : UserData.FromString(str);
		}

		public void SetSecure(string key, UserData ud)
		{
			// Null user data passes null on, which the SecureStorage base turns into a delete.
			_inner.SetSecure(Service, key, ud?.Stringify());
		}

		public void Remove(string key)
		{
			_inner.Delete(Service, key);
		}

		public string[] GetAccounts()
		{
			// Lists only keys under this class's service, as the storage prefixes service names.
			return _inner.GetAllKeys(Service);
		}
	}
}

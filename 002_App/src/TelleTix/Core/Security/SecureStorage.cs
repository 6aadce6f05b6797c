using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

namespace TelleTix.Core.Security
{
	/// <summary>
	/// Base for platform secure stores. Public calls map the service name to a prefixed one and
	/// forward to abstract storage hooks. Reads check for the key first and return null when it is
	/// absent. Writing null deletes the entry, so callers cannot tell null from missing.
	/// </summary>
	public abstract class SecureStorage : ISecureStorage
	{
		/// <summary>
		/// Null maps to the bare base name in GetServiceName, the same as an empty string.
		/// </summary>
		public const string DefaultService = null;

		protected abstract void Store(string service, string key, string data);

		protected abstract string Retrieve(string service, string key);

		protected abstract void DeleteImpl(string service, string key);

		protected abstract bool Contains(string service, string key);

		protected abstract string[] GetAllKeysImpl(string service);

		//ex: null -> TELLETIX
		//super_service -> TELLETIX_super_service
		private static string GetServiceName(string service)
		{
			if (string.IsNullOrEmpty(service))
				return "TELLETIX";

			return $"TELLETIX_{service}";
		}

		public void Delete(string service, string key)
		{
			string s = GetServiceName(service);
			DeleteImpl(s, key);
		}

		public string GetSecure(string service, string key)
		{
			//we cannot call Retrieve if there is no such a key
			string s = GetServiceName(service);
			bool hasK = Contains(s, key);
			if (hasK == false)
				return null;

			return Retrieve(s, key);
		}

		public void SetSecure(string service, string key, string value)
		{
			string s = GetServiceName(service);

			// Store never receives null; a null value becomes a delete instead.
			if (value == null)
			{
				DeleteImpl(s, key);
				return;
			}

			Store(s, key, value);
		}

		public string[] GetAllKeys(string service)
		{
			// Keys are listed under the prefixed name, matching what SetSecure wrote.
			return GetAllKeysImpl(GetServiceName(service));
		}
	}
}

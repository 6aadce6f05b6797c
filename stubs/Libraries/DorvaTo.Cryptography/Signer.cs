// Stand-in for the classic-key signer of the maker's cryptography library (not served by any
// registry here): it signs a text with the stored key. This stand-in's signature is the text's
// HMAC-SHA256 under the key, as lower-case hex; the server stand-in does not check it.
namespace DorvaTo.Cryptography {
	using System;
	using System.Security.Cryptography;
	using System.Text;

	public sealed class Signer : IDisposable {
		HMACSHA256 _mac;

		/// <summary>Takes the key as stored for the WMID.</summary>
		public void Initialize(string key) {
			_mac?.Dispose();
			_mac = new HMACSHA256(Encoding.UTF8.GetBytes(key ?? throw new ArgumentNullException(nameof(key))));
		}

		/// <summary>The text's signature; <paramref name="unicode"/> signs its UTF-16 bytes instead of its UTF-8 ones.</summary>
		public string Sign(string text, bool unicode) {
			if (_mac == null)
				throw new InvalidOperationException("The signer has no key.");
			var bytes = unicode ? Encoding.Unicode.GetBytes(text) : Encoding.UTF8.GetBytes(text);
			var sb = new StringBuilder();
			foreach (var b in _mac.ComputeHash(bytes))
				sb.Append(b.ToString("x2"));
			return sb.ToString();
		}

		public void Dispose() => _mac?.Dispose();
	}
}

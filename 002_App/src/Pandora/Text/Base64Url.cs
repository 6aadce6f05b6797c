namespace Pandora.Text {
	using System;

	/// <summary>
	/// Base64 with the URL and file name safe alphabet and no padding (RFC 4648, section 5).
	/// </summary>
	public static class Base64Url {
		public static string Encode(byte[] data) {
			return Convert.ToBase64String(data).TrimEnd('=').Replace('+', '-').Replace('/', '_');
		}

		public static byte[] Decode(string text) {
			var s = text.Replace('-', '+').Replace('_', '/');
			return Convert.FromBase64String(s.PadRight(s.Length + (4 - s.Length % 4) % 4, '='));
		}
	}
}

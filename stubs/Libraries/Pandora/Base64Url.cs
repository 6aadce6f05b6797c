// Stand-in for Base64Url of the Pandora text library whose AmountInWords part stands in
// 002_App/src/Pandora (no registry here serves it): base64 with the URL-safe alphabet and no
// padding (RFC 4648, section 5), handed on to the served Microsoft.Bcl.Memory.
namespace Pandora.Text {
	using System;

	public static class Base64Url {
		public static string Encode(byte[] data) {
			return System.Buffers.Text.Base64Url.EncodeToString(data);
		}

		public static byte[] Decode(string text) {
			return System.Buffers.Text.Base64Url.DecodeFromChars(text.AsSpan());
		}
	}
}

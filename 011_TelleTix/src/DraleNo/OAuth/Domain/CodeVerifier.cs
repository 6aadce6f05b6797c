using System;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using DraleNo.Utilities;

namespace DraleNo.OAuth.Domain
{
    /// <summary>
    /// Represents a code verifier as defined in RFC7636.
    /// </summary>
    [Serializable]
    public sealed class CodeVerifier : IEquatable<CodeVerifier>
    {
        private CodeVerifier(string value) { value_ = value; }
        /// <summary>
        /// Holds either a string that passed the regex or one produced by NewVerifier. It is used
        /// unchanged as the Plain challenge and as the S256 hash input.
        /// </summary>
        readonly string value_;

        /// <summary>
        /// <inheritdoc cref="Equals(CodeVerifier)" />
        /// </summary>
        /// <param name="left">left of == opreator.</param>
        /// <param name="right">right of == opreator.</param>
        public static bool operator ==(CodeVerifier left, CodeVerifier right) { return object.Equals(left, right); }

        /// <summary>
        /// <inheritdoc cref="Equals(CodeVerifier)" />
        /// </summary>
        /// <param name="left">left of '!=' opreator.</param>
        /// <param name="right">right of '!=' opreator.</param>
        public static bool operator !=(CodeVerifier left, CodeVerifier right) { return !object.Equals(left, right); }

        /// <summary>
        /// Whether or not the value are equivalent to ones in other object.
        /// </summary>
        /// <param name="other">the object to compare.</param>
        public bool Equals(CodeVerifier other)
        {
            if (ReferenceEquals(other, null))
                return false;
            if (ReferenceEquals(this, other))
                return true;

            // Ordinal comparison matches verifiers character by character, with case significant.
            return string.Equals(value_, other.value_, StringComparison.Ordinal);
        }

        /// <summary>
        /// Whether or not the value are equivalent to ones in other object.
        /// </summary>
        /// <param name="obj">the object to compare.</param>
        public override bool Equals(object obj) { return Equals(obj as CodeVerifier); }

        /// <inheritdoc />
        public override int GetHashCode() { return value_.GetHashCode(); }

        /// <summary>
        /// Creates a new instance of the <see cref="CodeVerifier"/> class with parsing the specified string.
        /// </summary>
        /// <param name="valueString">the string to parse.</param>
        /// <returns>
        /// A new instance of <see cref="CodeVerifier"/> created with the parsed value.
        /// </returns>
        /// <exception cref="ArgumentNullException"><paramref name="valueString"/> is <c>null</c>.</exception>
        /// <exception cref="ArgumentException">The specified <paramref name="valueString"/> is not a valid code verifier.</exception>
        public static CodeVerifier Parse(string valueString)
        {
            if (valueString == null)
                throw new ArgumentNullException(nameof(valueString));
            // Rejects anything outside 43 to 128 characters from the unreserved set (letters,
            // digits, '-', '.', '_', '~'). An empty string fails the length bound.
            if (!Regex.IsMatch(valueString))
                throw new ArgumentException("The specified string is not valid.", nameof(valueString));
            return new CodeVerifier(valueString);
        }

        /// <summary>
        /// Generate a new <see cref="CodeVerifier"/> instance.
        /// </summary>
        public static CodeVerifier NewVerifier()
        {
            // 32 random bytes are 256 bits. Without padding, Base64Url gives ceil(32*8/6) = 43
            // characters, the regex minimum, using only letters, digits, '-' and '_'. This value
            // is not passed through the regex.
            var value = Pandora.Text.Base64Url.Encode(RandomGenerator.RandomBytes(32));
            return new CodeVerifier(value);
        }

        /// <summary>
        /// The '-' after the 0-9 range is literal, so the class matches RFC7636's unreserved
        /// characters.
        /// </summary>
        private static readonly Regex Regex = new Regex(@"^[A-Za-z0-9-\._~]{43,128}$",
            RegexOptions.Compiled | RegexOptions.ExplicitCapture | RegexOptions.CultureInvariant);

        /// <inheritdoc />
        public override string ToString() { return value_; }

        /// <summary>
        /// Gets a new <see cref="CodeChallenge"/> instance converted from this value with the specified <paramref name="method"/>.
        /// </summary>
        /// <param name="method"> The method to convert.</param>
        public CodeChallenge Challenge(CodeChallengeMethod method)
        {
            switch (method)
            {
                case CodeChallengeMethod.Plain:
                    // The verifier string goes through the string constructor, which keeps a
                    // Plain challenge as it is (RFC7636: challenge = verifier).
                    return new CodeChallenge(value_, method);
                case CodeChallengeMethod.S256:
                    // Stores the 32-byte SHA-256 digest, which ValueString encodes as 43
                    // characters.
                    return new CodeChallenge(S256(value_), method);
                default:
                    // An unknown method throws ArgumentOutOfRangeException here, unlike the
                    // ArgumentException from CodeChallenge's constructor, and no challenge is
                    // built.
                    throw new ArgumentOutOfRangeException(nameof(method));
            }
        }

        static byte[] S256(string value)
        {
            // ASCII encoding suffices because both the regex and Base64Url output keep the value
            // to ASCII characters.
            var valueBytes = Encoding.ASCII.GetBytes(value);
            using (var sha256 = SHA256.Create())
            {
                var hash = sha256.ComputeHash(valueBytes);
                return hash;
            }
        }
    }
}

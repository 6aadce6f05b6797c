using System;
using System.Linq;

namespace DraleNo.OAuth.Domain
{
    /// <summary>
    /// Represents a code challenge as defined in RFC7636.
    /// </summary>
    [Serializable]
    public sealed class CodeChallenge : IEquatable<CodeChallenge>
    {
        /// <summary>
        /// Only Plain or S256 once the byte-array constructor has validated it. MethodString maps
        /// these to the RFC7636 wire names "plain" and "S256".
        /// </summary>
        readonly CodeChallengeMethod method_;
        /// <summary>
        /// Raw challenge bytes. For S256 ValueString returns them Base64Url-encoded, so a string
        /// given to the public constructor is decoded and then re-encoded on output; for Plain they
        /// are the string's ASCII characters, given back as they are.
        /// </summary>
        readonly byte[] value_;

        CodeChallenge() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="CodeChallenge"/> class.
        /// </summary>
        /// <param name="challengeString">The string represents a challenge code.</param>
        /// <param name="method">The challenge method,</param>
        /// <exception cref="ArgumentNullException"><paramref name="challengeString"/> is <c>null</c>.</exception>
        /// <exception cref="ArgumentException">The specified <paramref name="challengeString"/> is invalid.
        /// -or- The specified <paramref name="method"/> is invalid.</exception>
        public CodeChallenge(string challengeString, CodeChallengeMethod method)
            : this(method == CodeChallengeMethod.Plain ? System.Text.Encoding.ASCII.GetBytes(challengeString) : Pandora.Text.Base64Url.Decode(challengeString), method) { }

        /// <summary>
        /// The string constructor decodes first and passes the bytes here, so the null check and
        /// method check run once for both paths.
        /// </summary>
        internal CodeChallenge(byte[] challenge, CodeChallengeMethod method)
        {
            if (challenge == null)
                throw new ArgumentNullException(nameof(challenge));
            // The array reference is kept, not copied. A caller that later changes the array also
            // changes this challenge's value and equality.
            value_ = challenge;
            // Every other enum value is rejected, so after construction method_ is one of these
            // two.
            if (method == CodeChallengeMethod.Plain || method == CodeChallengeMethod.S256)
                method_ = method;
            else
                throw new ArgumentException($"The specified {nameof(CodeChallengeMethod)} unexpected.", nameof(method));
        }

        /// <summary>
        /// Gets the challenge code as string.
        /// </summary>
        public string ValueString { get { return method_ == CodeChallengeMethod.Plain ? System.Text.Encoding.ASCII.GetString(value_) : Pandora.Text.Base64Url.Encode(value_); } }

        /// <summary>
        /// Gets the challenge method as string.
        /// </summary>
        public string MethodString
        {
            get
            {
                switch (method_)
                {
                    case CodeChallengeMethod.Plain:
                        return "plain";
                    case CodeChallengeMethod.S256:
                        return "S256";
                    // Not reachable through the validating constructor. It yields the enum's own
                    // name or number.
                    default:
                        return method_.ToString();
                }
            }
        }

        /// <summary>
        /// Whether or not the value and the method are equivalent to ones in other object.
        /// </summary>
        /// <param name="other">the object to compare.</param>
        public bool Equals(CodeChallenge other)
        {
            if (ReferenceEquals(other, null))
                return false;
            if (ReferenceEquals(this, other))
                return true;

            // Both parts must match, so the same bytes under Plain and under S256 are different
            // challenges. SequenceEqual compares contents, not array references.
            return
                method_ == other.method_ &&
                value_.SequenceEqual(other.value_);
        }

        /// <summary>
        /// Whether or not the value and the method are equivalent to ones in other object.
        /// </summary>
        /// <param name="obj">the object to compare.</param>
        public override bool Equals(object obj) { return Equals(obj as CodeChallenge); }

        /// <summary>
        /// underlying type: <see cref="System.Int32"/> type.
        /// <inheritdoc />
        /// </summary>
        public override int GetHashCode() { return unchecked((byte)method_ * 397 ^ value_.Aggregate(17, (h, b) => h * 31 + b)); }

        /// <summary>
        /// <inheritdoc cref="Equals(CodeChallenge)" />
        /// </summary>
        /// <param name="left">left of == opreator.</param>
        /// <param name="right">right of == opreator.</param>
        public static bool operator ==(CodeChallenge left, CodeChallenge right) { return object.Equals(left, right); }

        /// <summary>
        /// <inheritdoc cref="Equals(CodeChallenge)" />
        /// </summary>
        /// <param name="left">left of '!=' opreator.</param>
        /// <param name="right">right of '!=' opreator.</param>
        public static bool operator !=(CodeChallenge left, CodeChallenge right) { return !object.Equals(left, right); }

        /// <summary>
        /// <inheritdoc />
        /// </summary>
        public override string ToString()
        {
            // The invariant culture keeps this text independent of the current thread's culture.
            return string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "Value: {0}, Method: {1}",
                ValueString,
                MethodString
                );
        }

        /// <summary>
        /// Evaluates whether or not the challenge value is equal to one from the specified verifier.
        /// </summary>
        /// <param name="verifier">the verifier.</param>
        /// <returns>If <paramref name="verifier"/> is not <c>null</c> and the challenge value is equal
        /// to one from the specified verifier, returns <c>true</c>; otherwise <c>false</c>.</returns>
        public bool Apply(CodeVerifier verifier) { return verifier != null && verifier.Challenge(method_) == this; }
    }
}

using System;
using System.Security.Cryptography;
using System.Text;
using DraleNo.OAuth.Domain;
using Xunit;

namespace TelleTix.Tests
{
    public class OAuthTests
    {
        [Fact]
        public void The_S256_challenge_is_the_unpadded_base64url_SHA256_of_the_verifier_and_checks_it()
        {
            var verifier = CodeVerifier.NewVerifier();
            var challenge = verifier.Challenge(CodeChallengeMethod.S256);

            var expected = Convert.ToBase64String(SHA256.HashData(Encoding.ASCII.GetBytes(verifier.ToString())))
                .TrimEnd('=').Replace('+', '-').Replace('/', '_');
            Assert.Equal(expected, challenge.ValueString);
            Assert.Equal("S256", challenge.MethodString);
            // The server side check: the challenge sent first accepts only its own verifier.
            Assert.True(new CodeChallenge(challenge.ValueString, CodeChallengeMethod.S256).Apply(verifier));
            Assert.False(challenge.Apply(CodeVerifier.NewVerifier()));
        }

        [Fact]
        public void The_plain_challenge_is_the_verifier_itself_and_checks_it()
        {
            var verifier = CodeVerifier.Parse("dot.and~tilde-" + new string('a', 30));
            var challenge = verifier.Challenge(CodeChallengeMethod.Plain);

            Assert.Equal(verifier.ToString(), challenge.ValueString);
            Assert.True(new CodeChallenge(challenge.ValueString, CodeChallengeMethod.Plain).Apply(verifier));
        }
    }
}

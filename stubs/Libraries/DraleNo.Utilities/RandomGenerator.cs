// Stand-in for the utilities of the OAuth library whose domain types stand in 011_TelleTix/src/DraleNo
// (no registry here serves it): the random bytes a PKCE code verifier is made of, from the
// platform's cryptographic generator.
using System.Security.Cryptography;

namespace DraleNo.Utilities
{
    public static class RandomGenerator
    {
        public static byte[] RandomBytes(int count)
        {
            var bytes = new byte[count];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(bytes);
            }

            return bytes;
        }
    }
}

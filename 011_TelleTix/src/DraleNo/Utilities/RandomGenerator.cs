using System.Security.Cryptography;

namespace DraleNo.Utilities
{
    /// <summary>
    /// Cryptographically strong random data.
    /// </summary>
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

/*
 * Exception type that carries only a message, for cryptographic errors.
 */
#region

using System;

#endregion

namespace DorvaTo.Cryptography
{
    public class CryptographicException : Exception
    {
        public CryptographicException(string m) : base(m)
        {

        }
    }
}

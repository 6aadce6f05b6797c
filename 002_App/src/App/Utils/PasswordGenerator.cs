using System.Security.Cryptography;
using System.Text;

namespace App.Utils
{
    /// <summary>
    /// Makes random codes of a fixed length from the chosen kinds of characters (e.g. digits alone
    /// for a transfer's protection code), drawn from the platform's cryptographic generator.
    /// </summary>
    public class PasswordGenerator
    {
        private readonly string _chars;
        private readonly int _length;

        public PasswordGenerator(bool lowercase, bool uppercase, bool numeric, bool special, int length)
        {
            _chars = (lowercase ? "abcdefghijklmnopqrstuvwxyz" : "") + (uppercase ? "ABCDEFGHIJKLMNOPQRSTUVWXYZ" : "")
                     + (numeric ? "0123456789" : "") + (special ? "!@#$%^&*()-_=+" : "");
            _length = length;
        }

        public string Next()
        {
            var code = new StringBuilder(_length);
            for (var i = 0; i < _length; i++)
                code.Append(_chars[RandomNumberGenerator.GetInt32(_chars.Length)]);
            return code.ToString();
        }
    }
}

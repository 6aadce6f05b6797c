/*
 * Builds an 11-character app hash from the package name and the first signing signature. It hashes
 * "packageName signature" with SHA-256, keeps the first 9 bytes, and base64-encodes them without
 * padding or wrapping.
 */
using System;
using System.Linq;
using Android.Content.PM;
using Android.Util;
using Java.Security;
using Java.Util;
using Application = Android.App.Application;
using Encoding = System.Text.Encoding;

namespace TelleTix.Services
{
    public class AppHashKeyHelper
    {
        private const string HASH_TYPE = "SHA-256";
        private const int NUM_HASHED_BYTES = 9;
        private const int NUM_BASE64_CHAR = 11;
       
        private static string GetPackageSignature(Android.Content.Context context)
        {
            // Only the first signature is used. ToCharsString renders it as a hex string, and that
            // text is what gets hashed.
            return context.PackageManager.GetPackageInfo(context.PackageName, PackageInfoFlags.Signatures).Signatures.First().ToCharsString();
        }

        public static string GetAppHashKey()
        {
            try
            {
                var  context = Application.Context;
                var sig = GetPackageSignature(context);
                var packageName = context.PackageName;

                var str = packageName + " " + sig;
                var sha = MessageDigest.GetInstance(HASH_TYPE);
                
                sha.Update(Encoding.UTF8.GetBytes(str));

                // 9 bytes are 72 bits, which encode to 12 base64 characters (72 / 6). The
                // Substring then keeps 11 of them.
                var hash = Arrays.CopyOfRange(sha.Digest(), 0, NUM_HASHED_BYTES);
                var base64Hash = Base64.EncodeToString(hash, Base64Flags.NoPadding | Base64Flags.NoWrap);
                base64Hash = base64Hash.Substring(0, NUM_BASE64_CHAR);

                return base64Hash;
            }
            catch (Exception ex)
            {
                TelleTix.Core.Logging.Logger.Exception(nameof(AppHashKeyHelper), ex);
            }

            // Any failure is logged and yields null instead of a hash.
            return null;
        }
    }
}

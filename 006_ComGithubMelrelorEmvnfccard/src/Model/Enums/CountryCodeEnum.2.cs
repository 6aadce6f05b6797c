using System;
using Android.Runtime;

namespace Com.Github.Melrelor.Emvnfccard.Model.Enums
{
    public sealed partial class CountryCodeEnum
    {
        /// <summary>
        /// Raw JNI class handle owned by _members; never delete it.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
    }
}

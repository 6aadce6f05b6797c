/*
 * Wraps a Java class through JNI so managed code can build it from a string and read three
 * service-code enum values. The constructor makes a Java string, creates the Java object, attaches
 * its handle and frees the string. Each ServiceCode getter calls the Java getter virtually through
 * the shared _members table. Each cb_/n_ pair lets Java calls of that getter reach the managed
 * property, including overrides in subclasses.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Github.Melrelor.Emvnfccard.Model.Enums;

namespace Com.Github.Melrelor.Emvnfccard.Model
{
    [Register("com/github/melrelor/emvnfccard/model/Service", DoNotGenerateAcw = true)]
    public class Service : AbstractData
    {
        /// <summary>
        /// Holds the JNI class name and the managed type; every property and constructor here looks
        /// up its Java members through this one instance.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/github/melrelor/emvnfccard/model/Service", typeof(Service));

        /// <summary>
        /// Gives the raw JNI class handle from the same peer type as _members.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            // Reports the Java class this wrapper binds, taken from _members.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType {
            // Reports the managed type paired with that Java class in _members.
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when an existing Java object is wrapped; transfer states who owns javaReference.
        /// </summary>
        protected Service(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe Service(string pData) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means the Java object is already attached, so creating another
            // would leak or replace it.
            if (Handle != IntPtr.Zero)
                return;

            // The Java string is a local reference; the finally block releases it even if
            // construction throws.
            IntPtr native_pData = JNIEnv.NewString(pData);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue(native_pData);
                // The object is created in two steps with the handle attached between them, so the
                // managed peer is linked before construction finishes.
                var __rm = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;)V", GetType(), __args);
                SetHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Ljava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef(native_pData);
            }
        }

        static Delegate? cb_getServiceCode1;
        /// <summary>
        /// Creates the marshalling delegate once and caches it; the Register attribute on
        /// ServiceCode1 names this method as its handler.
        /// </summary>
        static Delegate GetGetServiceCode1Handler()
        {
            if (cb_getServiceCode1 == null)
                cb_getServiceCode1 = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetServiceCode1));
            return cb_getServiceCode1;
        }

        static IntPtr n_GetServiceCode1(IntPtr jnienv, IntPtr native__this)
        {
            // native__this is only borrowed for this call (DoNotTransfer), so it is not released
            // here.
            var __this = Java.Lang.Object.GetObject<Service>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns a new local reference to the enum object for Java to receive.
            return JNIEnv.ToLocalJniHandle(__this.ServiceCode1);
        }

        public virtual unsafe ServiceCode1Enum ServiceCode1 {
            [Register("getServiceCode1", "()Lcom/github/melrelor/emvnfccard/model/enums/ServiceCode1Enum;", "GetGetServiceCode1Handler")]
            get {
                // The returned local reference is handed to the wrapper (TransferLocalRef), which
                // then owns it.
                return Java.Lang.Object.GetObject<ServiceCode1Enum>(_members.InstanceMethods.InvokeVirtualObjectMethod("getServiceCode1.()Lcom/github/melrelor/emvnfccard/model/enums/ServiceCode1Enum;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate? cb_getServiceCode2;
        /// <summary>
        /// Same lazy caching as for ServiceCode1, for the second getter.
        /// </summary>
        static Delegate GetGetServiceCode2Handler()
        {
            if (cb_getServiceCode2 == null)
                cb_getServiceCode2 = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetServiceCode2));
            return cb_getServiceCode2;
        }

        static IntPtr n_GetServiceCode2(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Service>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.ServiceCode2);
        }

        public virtual unsafe ServiceCode2Enum ServiceCode2 {
            [Register("getServiceCode2", "()Lcom/github/melrelor/emvnfccard/model/enums/ServiceCode2Enum;", "GetGetServiceCode2Handler")]
            get {
                // Same virtual call and ownership transfer as ServiceCode1, with the second enum
                // type.
                return Java.Lang.Object.GetObject<ServiceCode2Enum>(_members.InstanceMethods.InvokeVirtualObjectMethod("getServiceCode2.()Lcom/github/melrelor/emvnfccard/model/enums/ServiceCode2Enum;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate? cb_getServiceCode3;
        /// <summary>
        /// Same lazy caching as for ServiceCode1, for the third getter.
        /// </summary>
        static Delegate GetGetServiceCode3Handler()
        {
            if (cb_getServiceCode3 == null)
                cb_getServiceCode3 = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetServiceCode3));
            return cb_getServiceCode3;
        }

        static IntPtr n_GetServiceCode3(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Service>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.ServiceCode3);
        }

        public virtual unsafe ServiceCode3Enum ServiceCode3 {
            [Register("getServiceCode3", "()Lcom/github/melrelor/emvnfccard/model/enums/ServiceCode3Enum;", "GetGetServiceCode3Handler")]
            get {
                // Same virtual call and ownership transfer as ServiceCode1, with the third enum
                // type.
                return Java.Lang.Object.GetObject<ServiceCode3Enum>(_members.InstanceMethods.InvokeVirtualObjectMethod("getServiceCode3.()Lcom/github/melrelor/emvnfccard/model/enums/ServiceCode3Enum;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
    }
}

/*
 * Wraps a Java IProvider so managed code can call transceive, and exposes a managed IProvider to
 * Java through a cached callback delegate. The constructor validates the handle against the
 * interface and keeps the object's runtime class as a global ref. Transceive uses that ref to
 * resolve and cache its method ID, and Dispose frees it. In both directions the request array is
 * copied back after the call, so the callee's edits to it are visible to the caller.
 */
using System;
using Android.Runtime;

namespace Com.Github.Melrelor.Emvnfccard.Parser
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.github.melrelor.emvnfccard.parser']/interface[@name='IProvider']"
	[global::Android.Runtime.Register ("com/github/melrelor/emvnfccard/parser/IProvider", DoNotGenerateAcw=true)]
	internal class IProviderInvoker : global::Java.Lang.Object, global::Com.Github.Melrelor.Emvnfccard.Parser.IProvider {
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/github/melrelor/emvnfccard/parser/IProvider", typeof (IProviderInvoker));

		/// <summary>
		/// Global ref to the wrapped object's runtime class; it is zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static global::Com.Github.Melrelor.Emvnfccard.Parser.IProvider? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Parser.IProvider> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor and throws InvalidCastException when the object does
		/// not implement the Java IProvider interface.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.github.melrelor.emvnfccard.parser.IProvider"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IProviderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class ref is promoted to a global ref so it outlives this JNI frame, then
			// the local ref is deleted.
			IntPtr local_ref  = JNIEnv.GetObjectClass (Handle);
			this.class_ref    = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_transceive_arrayB;
#pragma warning disable 0169
		static Delegate GetTransceive_arrayBHandler ()
		{
			if (cb_transceive_arrayB == null)
				cb_transceive_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Transceive_arrayB);
			return cb_transceive_arrayB;
		}

		/// <summary>
		/// Java-to-managed entry: the managed reply is turned into a new Java array returned to
		/// Java, and the request bytes are written back into the Java array after the call.
		/// </summary>
		static IntPtr n_Transceive_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Github.Melrelor.Emvnfccard.Parser.IProvider __this = global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Parser.IProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.NewArray (__this.Transceive (p0));
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_transceive_arrayB;
		public unsafe byte[] Transceive (byte[] p0)
		{
			// The method ID is resolved once on the runtime class and then reused from the
			// instance field.
			if (id_transceive_arrayB == IntPtr.Zero)
				id_transceive_arrayB = JNIEnv.GetMethodID (class_ref, "transceive", "([B)[B");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			// TransferLocalRef hands the returned local ref to GetArray, which copies the reply
			// into a new managed byte array.
			byte[]? __ret = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_transceive_arrayB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte))!;
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}
	}
}

/*
 * Wraps a Java object implementing IFile so managed code can call parse, and exposes a managed
 * IFile to Java through a cached callback delegate. The constructor rejects handles that are not
 * IFile instances and then holds the object's runtime class as a global ref. Parse looks up its
 * method ID on that class once, and Dispose frees the class ref before the base releases the
 * object. In both directions the byte array is copied back after the call, so the callee's edits
 * to it reach the caller.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Github.Melrelor.Emvnfccard.Parser.Apdu
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.github.melrelor.emvnfccard.parser.apdu']/interface[@name='IFile']"
	[global::Android.Runtime.Register ("com/github/melrelor/emvnfccard/parser/apdu/IFile", DoNotGenerateAcw=true)]
	internal class IFileInvoker : global::Java.Lang.Object, global::Com.Github.Melrelor.Emvnfccard.Parser.Apdu.IFile {
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/github/melrelor/emvnfccard/parser/apdu/IFile", typeof (IFileInvoker));

		/// <summary>
		/// Global ref to the wrapped object's runtime class; it is set in the constructor, used for
		/// method lookup, and reset to zero by Dispose.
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

		public static global::Com.Github.Melrelor.Emvnfccard.Parser.Apdu.IFile? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Parser.Apdu.IFile> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor and throws InvalidCastException naming the actual Java
		/// class when the object does not implement IFile.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.github.melrelor.emvnfccard.parser.apdu.IFile"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IFileInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local ref that lasts only for the current JNI frame, so it
			// is promoted to a global ref and the local ref is deleted at once.
			IntPtr local_ref  = JNIEnv.GetObjectClass (Handle);
			this.class_ref    = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_parse_arrayBLjava_util_List_;
#pragma warning disable 0169
		static Delegate GetParse_arrayBLjava_util_List_Handler ()
		{
			if (cb_parse_arrayBLjava_util_List_ == null)
				cb_parse_arrayBLjava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Parse_arrayBLjava_util_List_);
			return cb_parse_arrayBLjava_util_List_;
		}

		/// <summary>
		/// Java-to-managed entry: wraps the array and list without taking ownership, runs the
		/// managed Parse, then writes the possibly changed managed bytes back into the Java array.
		/// </summary>
		static void n_Parse_arrayBLjava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Github.Melrelor.Emvnfccard.Parser.Apdu.IFile __this = global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Parser.Apdu.IFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::System.Collections.Generic.IList<global::Com.Github.Melrelor.Emvnfccard.Iso7816emv.TagAndLength>? p1 = global::Android.Runtime.JavaList<global::Com.Github.Melrelor.Emvnfccard.Iso7816emv.TagAndLength>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.Parse (p0, p1);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		IntPtr id_parse_arrayBLjava_util_List_;
		public unsafe void Parse (byte[] p0, global::System.Collections.Generic.IList<global::Com.Github.Melrelor.Emvnfccard.Iso7816emv.TagAndLength> p1)
		{
			// The method ID is resolved on the runtime class on first use and cached in the
			// instance field for later calls.
			if (id_parse_arrayBLjava_util_List_ == IntPtr.Zero)
				id_parse_arrayBLjava_util_List_ = JNIEnv.GetMethodID (class_ref, "parse", "([BLjava/util/List;)V");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			IntPtr native_p1 = global::Android.Runtime.JavaList<global::Com.Github.Melrelor.Emvnfccard.Iso7816emv.TagAndLength>.ToLocalJniHandle (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (Handle, id_parse_arrayBLjava_util_List_, __args);
			// Copies Java-side changes to the bytes back into p0 before the local array ref is
			// released.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			JNIEnv.DeleteLocalRef (native_p1);
		}
	}
}

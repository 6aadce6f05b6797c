/*
 * Binds an abstract Java class that extends AbstractData and implements IFile, so managed
 * subclasses can inherit its parse behaviour or override it. Parse and SetField forward to the
 * Java virtual methods through the shared peer members. Java calls back into managed overrides
 * through the n_ handlers registered for each method. The parameterless constructor creates a Java
 * object only when no handle is set yet. AbstractByteBeanInvoker is the concrete type that can
 * wrap an existing Java instance, since this class is abstract.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Melrelor.Emvnfccard.Parser.Apdu.Impl
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.melrelor.emvnfccard.parser.apdu.impl']/class[@name='AbstractByteBean']"
	[global::Android.Runtime.Register ("com/github/melrelor/emvnfccard/parser/apdu/impl/AbstractByteBean", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public abstract class AbstractByteBean : global::Com.Github.Melrelor.Emvnfccard.Model.AbstractData, global::Com.Github.Melrelor.Emvnfccard.Parser.Apdu.IFile {
		// Peer metadata keyed to the Java class name; it supplies the class handle, instance
		// creation and method dispatch for this type.
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/github/melrelor/emvnfccard/parser/apdu/impl/AbstractByteBean", typeof (AbstractByteBean));

		// The new modifier hides the inherited class_ref so that references here resolve this Java
		// class rather than the base class.
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		// Unlike the interface invokers, the threshold class here is the declared Java class and
		// not the object's runtime class.
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Wraps an existing Java object; transfer tells the base how to treat ownership of
		// javaReference.
		protected AbstractByteBean (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.melrelor.emvnfccard.parser.apdu.impl']/class[@name='AbstractByteBean']/constructor[@name='AbstractByteBean' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe AbstractByteBean () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, the Java peer exists, so creating another Java object is
			// skipped.
			if (Handle != IntPtr.Zero)
				return;

			// GetType lets a managed subclass resolve its own Java peer class. SetHandle binds the
			// returned local ref to this instance between the start and finish steps of creation.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static Delegate cb_parse_arrayBLjava_util_List_;
#pragma warning disable 0169
		// Lazily builds and caches the delegate Java uses to reach a managed Parse override; the
		// Register attribute on Parse names this method.
		static Delegate GetParse_arrayBLjava_util_List_Handler ()
		{
			if (cb_parse_arrayBLjava_util_List_ == null)
				cb_parse_arrayBLjava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Parse_arrayBLjava_util_List_);
			return cb_parse_arrayBLjava_util_List_;
		}

		// Java-to-managed entry: the call to Parse is virtual, so a subclass override runs.
		// Afterwards the possibly modified managed bytes are copied back into the Java array.
		static void n_Parse_arrayBLjava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pData, IntPtr native_pTags)
		{
			global::Com.Github.Melrelor.Emvnfccard.Parser.Apdu.Impl.AbstractByteBean __this = global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Parser.Apdu.Impl.AbstractByteBean> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? pData = (byte[]?) JNIEnv.GetArray (native_pData, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::System.Collections.Generic.IList<global::Com.Github.Melrelor.Emvnfccard.Iso7816emv.TagAndLength>? pTags = global::Android.Runtime.JavaList<global::Com.Github.Melrelor.Emvnfccard.Iso7816emv.TagAndLength>.FromJniHandle (native_pTags, JniHandleOwnership.DoNotTransfer)!;
			__this.Parse (pData, pTags);
			if (pData != null)
				JNIEnv.CopyArray (pData, native_pData);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.melrelor.emvnfccard.parser.apdu.impl']/class[@name='AbstractByteBean']/method[@name='parse' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='java.util.List&lt;com.github.melrelor.emvnfccard.iso7816emv.TagAndLength&gt;']"
		[Register ("parse", "([BLjava/util/List;)V", "GetParse_arrayBLjava_util_List_Handler")]
		public virtual unsafe void Parse (byte[] pData, global::System.Collections.Generic.IList<global::Com.Github.Melrelor.Emvnfccard.Iso7816emv.TagAndLength> pTags)
		{
			// Both arguments become local JNI refs before the call, and the finally block releases
			// them even if the Java method throws.
			IntPtr native_pData = JNIEnv.NewArray (pData);
			IntPtr native_pTags = global::Android.Runtime.JavaList<global::Com.Github.Melrelor.Emvnfccard.Iso7816emv.TagAndLength>.ToLocalJniHandle (pTags);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_pData);
				__args [1] = new JniArgumentValue (native_pTags);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("parse.([BLjava/util/List;)V", this, __args);
			} finally {
				// Copies Java-side changes to the bytes back into pData, so the caller sees them,
				// before the local array ref is deleted.
				if (pData != null) {
					JNIEnv.CopyArray (native_pData, pData);
					JNIEnv.DeleteLocalRef (native_pData);
				}
				JNIEnv.DeleteLocalRef (native_pTags);
				// Keeps the managed arguments reachable until the native call and the copy-back
				// have finished.
				GC.KeepAlive (pData);
				GC.KeepAlive (pTags);
			}
		}

		static Delegate cb_setField_Ljava_lang_reflect_Field_Lcom_github_melrelor_emvnfccard_parser_apdu_IFile_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetSetField_Ljava_lang_reflect_Field_Lcom_github_melrelor_emvnfccard_parser_apdu_IFile_Ljava_lang_Object_Handler ()
		{
			if (cb_setField_Ljava_lang_reflect_Field_Lcom_github_melrelor_emvnfccard_parser_apdu_IFile_Ljava_lang_Object_ == null)
				cb_setField_Ljava_lang_reflect_Field_Lcom_github_melrelor_emvnfccard_parser_apdu_IFile_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_SetField_Ljava_lang_reflect_Field_Lcom_github_melrelor_emvnfccard_parser_apdu_IFile_Ljava_lang_Object_);
			return cb_setField_Ljava_lang_reflect_Field_Lcom_github_melrelor_emvnfccard_parser_apdu_IFile_Ljava_lang_Object_;
		}

		// Java-to-managed entry for setField: wraps the reflected field, the IFile target and the
		// value without taking ownership, then calls the virtual managed SetField.
		static void n_SetField_Ljava_lang_reflect_Field_Lcom_github_melrelor_emvnfccard_parser_apdu_IFile_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_field, IntPtr native_pData, IntPtr native_pValue)
		{
			global::Com.Github.Melrelor.Emvnfccard.Parser.Apdu.Impl.AbstractByteBean __this = global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Parser.Apdu.Impl.AbstractByteBean> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Reflect.Field? field = global::Java.Lang.Object.GetObject<global::Java.Lang.Reflect.Field> (native_field, JniHandleOwnership.DoNotTransfer);
			global::Com.Github.Melrelor.Emvnfccard.Parser.Apdu.IFile? pData = global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Parser.Apdu.IFile> (native_pData, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object? pValue = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_pValue, JniHandleOwnership.DoNotTransfer);
			__this.SetField (field, pData, pValue);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.melrelor.emvnfccard.parser.apdu.impl']/class[@name='AbstractByteBean']/method[@name='setField' and count(parameter)=3 and parameter[1][@type='java.lang.reflect.Field'] and parameter[2][@type='com.github.melrelor.emvnfccard.parser.apdu.IFile'] and parameter[3][@type='java.lang.Object']"
		[Register ("setField", "(Ljava/lang/reflect/Field;Lcom/github/melrelor/emvnfccard/parser/apdu/IFile;Ljava/lang/Object;)V", "GetSetField_Ljava_lang_reflect_Field_Lcom_github_melrelor_emvnfccard_parser_apdu_IFile_Ljava_lang_Object_Handler")]
		protected virtual unsafe void SetField (global::Java.Lang.Reflect.Field? field, global::Com.Github.Melrelor.Emvnfccard.Parser.Apdu.IFile? pData, global::Java.Lang.Object? pValue)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Each argument is passed as its existing peer handle, or as IntPtr.Zero when
				// null; no local refs are created here, so the finally block has nothing to
				// delete.
				__args [0] = new JniArgumentValue (field == null ? IntPtr.Zero : ((global::Java.Lang.Object) field).Handle);
				__args [1] = new JniArgumentValue (pData == null ? IntPtr.Zero : ((global::Java.Lang.Object) pData).Handle);
				__args [2] = new JniArgumentValue (pValue == null ? IntPtr.Zero : ((global::Java.Lang.Object) pValue).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setField.(Ljava/lang/reflect/Field;Lcom/github/melrelor/emvnfccard/parser/apdu/IFile;Ljava/lang/Object;)V", this, __args);
			} finally {
				// Keeps the three peers alive so their handles stay valid throughout the Java
				// call.
				GC.KeepAlive (field);
				GC.KeepAlive (pData);
				GC.KeepAlive (pValue);
			}
		}

	}

	/// <summary>
	/// Concrete subclass the runtime can instantiate to wrap a Java instance, since
	/// AbstractByteBean itself is abstract.
	/// </summary>
	[global::Android.Runtime.Register ("com/github/melrelor/emvnfccard/parser/apdu/impl/AbstractByteBean", DoNotGenerateAcw=true)]
	internal class AbstractByteBeanInvoker : AbstractByteBean {
		/// <summary>
		/// Gives the invoker its own peer members, so JniPeerMembers and ThresholdType report the
		/// invoker type instead of the abstract base.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/github/melrelor/emvnfccard/parser/apdu/impl/AbstractByteBean", typeof (AbstractByteBeanInvoker));

		public AbstractByteBeanInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}
}

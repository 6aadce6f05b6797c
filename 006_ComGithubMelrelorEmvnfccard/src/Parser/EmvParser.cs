/*
 * Exposes the Java class com/github/melrelor/emvnfccard/parser/EmvParser to managed code and lets
 * managed subclasses replace its protected steps. Apart from the constructor, each Java method has
 * two paths. A managed member packs its arguments into JNI values and calls the Java method
 * through the shared _members table. A static n_ callback, reached through a lazily cached
 * delegate, is what Java calls when a managed subclass overrides that member. Byte-array arguments
 * are copied across in both directions, so changes made to an array on one side are written back
 * to the other side's array after the call. All calls run through the peer's Java handle, which
 * the public constructor creates or the protected constructor receives.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Melrelor.Emvnfccard.Parser
{
	/// <summary>
	/// Binds this managed type to the existing Java class name. DoNotGenerateAcw means no extra
	/// Java wrapper class is built for EmvParser itself, because the Java class already exists. A
	/// managed subclass still gets its own wrapper, and that wrapper routes overridden methods back
	/// into the n_ callbacks.
	/// </summary>
	[global::Android.Runtime.Register("com/github/melrelor/emvnfccard/parser/EmvParser", DoNotGenerateAcw=true)]
	public class EmvParser : global::Java.Lang.Object {
		/// <summary>
		/// One static table shared by all instances. It holds the Java class reference and caches
		/// method IDs, keyed by the "name.signature" strings in each __id constant. The lookup
		/// happens on first use and the ID is reused after that. The constructor, every getter and
		/// every method below resolve their Java targets through this table, so a wrong signature
		/// string fails only when that member is first called.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/melrelor/emvnfccard/parser/EmvParser", typeof (EmvParser));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the shared table. It is internal, so other
		/// types in this assembly can reach the class without a lookup of their own.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared table to Java.Lang.Object, so base-class machinery resolves members
		/// against this Java class and not against java.lang.Object. It is hidden from the debugger
		/// and from editor completion.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class handle that the runtime compares against when choosing between virtual and
		/// non-virtual dispatch for this type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type paired with ThresholdClass. When the runtime type of the instance is a
		/// subclass, calls to the base members are made non-virtually on the Java class. This lets
		/// an override call base without the Java wrapper routing the call straight back into that
		/// override.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists, for example one returned
		/// from a Java call. The transfer argument says whether the new wrapper takes over the
		/// passed reference or leaves it with the caller.
		/// </summary>
		protected EmvParser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "(Lcom/github/melrelor/emvnfccard/parser/IProvider;Z)V", "")]
		public unsafe EmvParser (global::Com.Github.Melrelor.Emvnfccard.Parser.IProvider? pProvider, bool pContactLess) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the Java side created the object first and is
			// activating this managed peer. Returning here keeps that object instead of creating a
			// second one.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Two argument slots on the stack, which live only for the duration of this
				// constructor call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null provider is sent as a null Java reference. Any other provider sends its
				// own Java handle, so the provider must be a Java-backed object.
				__args [0] = new JniArgumentValue ((pProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pProvider).Handle);
				__args [1] = new JniArgumentValue (pContactLess);
				// Passing this.GetType() matters for subclasses. For a subclass, the runtime
				// allocates an instance of the subclass's Java wrapper, so later Java virtual
				// calls reach the managed overrides. For EmvParser itself, the base Java class is
				// used.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/github/melrelor/emvnfccard/parser/IProvider;Z)V", this.GetType (), __args);
				// The handle is attached before FinishCreateInstance runs the Java constructor.
				// That way, any override the Java constructor reaches can already find this peer.
				// The runtime takes ownership of the local reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/github/melrelor/emvnfccard/parser/IProvider;Z)V", this, __args);
			} finally {
				// Keeps the provider wrapper reachable until the Java constructor has finished
				// using the raw handle read at 47. Otherwise the wrapper could be collected
				// mid-call.
				global::System.GC.KeepAlive (pProvider);
			}
		}


		/// <summary>
		/// Cached callback delegate for getCard. It stays null until the handler is first
		/// requested. Because the field is static, the delegate stays reachable while Java holds a
		/// native pointer to it.
		/// </summary>
		static Delegate? cb_getCard;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of Register on Card's getter. The runtime calls it when it
		/// registers native methods for a managed subclass's Java wrapper, and only then is the
		/// delegate built.
		/// </summary>
		static Delegate GetGetCardHandler ()
		{
			if (cb_getCard == null)
				cb_getCard = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCard);
			return cb_getCard;
		}

		/// <summary>
		/// Java enters here. The call looks up the managed peer for native__this without taking the
		/// caller's reference, reads Card, which runs any override, and returns a new local
		/// reference that the Java caller owns.
		/// </summary>
		static IntPtr n_GetCard (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<EmvParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Card);
		}
#pragma warning restore 0169

		/// <java-name>
		/// getCard
		/// </java-name>
		public unsafe virtual global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard? Card {
			// Links the getter to Java getCard, and to the handler that overriding subclasses
			// register.
			[global::Android.Runtime.Register ("getCard", "()Lcom/github/melrelor/emvnfccard/model/EmvCard;", "GetGetCardHandler")]
			get
			{
				const string __id = "getCard.()Lcom/github/melrelor/emvnfccard/model/EmvCard;";
				try {
					// Calls without arguments, which is why null is passed. If the instance is a
					// subclass, this call goes non-virtually to the Java implementation, as
					// described at ThresholdType.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef lets the wrapper take over the returned local reference, so
					// that reference is not leaked in the JNI frame.
					return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getLeftPinTry, built on the first handler request.
		/// </summary>
		static Delegate? cb_getLeftPinTry;
#pragma warning disable 0169
		static Delegate GetGetLeftPinTryHandler ()
		{
			if (cb_getLeftPinTry == null)
				cb_getLeftPinTry = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLeftPinTry);
			return cb_getLeftPinTry;
		}

		/// <summary>
		/// The int from the managed getter crosses to Java unchanged, with no handle conversion.
		/// </summary>
		static int n_GetLeftPinTry (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<EmvParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.LeftPinTry;
		}
#pragma warning restore 0169

		/// <java-name>
		/// getLeftPinTry
		/// </java-name>
		protected virtual unsafe int LeftPinTry {
			// Protected, so only subclasses read it from managed code. Java still reaches
			// overrides through the handler named here.
			[global::Android.Runtime.Register ("getLeftPinTry", "()I", "GetGetLeftPinTryHandler")]
			get
			{
				const string __id = "getLeftPinTry.()I";
				try {
					// A Java int maps straight to a C# int, so the result needs no unwrapping.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getLogFormat.
		/// </summary>
		static Delegate? cb_getLogFormat;
#pragma warning disable 0169
		static Delegate GetGetLogFormatHandler ()
		{
			if (cb_getLogFormat == null)
				cb_getLogFormat = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLogFormat);
			return cb_getLogFormat;
		}

		/// <summary>
		/// Turns the managed list returned by LogFormat into a Java list reference, so the Java
		/// caller gets a java.util.List of TagAndLength objects.
		/// </summary>
		static IntPtr n_GetLogFormat (IntPtr jnienv, IntPtr native__this)
		{
			return JavaList<global::Com.Github.Melrelor.Emvnfccard.Iso7816emv.TagAndLength>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<EmvParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.LogFormat);
		}
#pragma warning restore 0169

		/// <java-name>
		/// getLogFormat
		/// </java-name>
		protected virtual unsafe global::System.Collections.Generic.IList<global::Com.Github.Melrelor.Emvnfccard.Iso7816emv.TagAndLength>? LogFormat {
			// The Java signature returns a raw java.util.List. The TagAndLength element type comes
			// only from this managed declaration.
			[global::Android.Runtime.Register ("getLogFormat", "()Ljava/util/List;", "GetGetLogFormatHandler")]
			get
			{
				const string __id = "getLogFormat.()Ljava/util/List;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned java.util.List as an IList of TagAndLength and takes over
					// its local reference.
					return global::Android.Runtime.JavaList<global::Com.Github.Melrelor.Emvnfccard.Iso7816emv.TagAndLength>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for extractAfl, which takes one byte array and returns a list.
		/// </summary>
		static Delegate? cb_extractAfl_arrayB;
#pragma warning disable 0169
		static Delegate GetExtractAfl_arrayBHandler ()
		{
			if (cb_extractAfl_arrayB == null)
				cb_extractAfl_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ExtractAfl_arrayB);
			return cb_extractAfl_arrayB;
		}

		/// <summary>
		/// Java passes the array handle. The override sees a managed copy, and the copy is written
		/// back afterwards.
		/// </summary>
		static IntPtr n_ExtractAfl_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_pAfl)
		{
			var __this = global::Java.Lang.Object.GetObject<EmvParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer, because the array reference belongs to the Java caller. GetArray
			// builds a separate managed byte[].
			byte[]? pAfl = (byte[]?) JNIEnv.GetArray (native_pAfl, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The result is converted to a Java list before the array is copied back, so the
			// override's return value is fixed first.
			IntPtr __ret = JavaList<global::Com.Github.Melrelor.Emvnfccard.Model.Afl>.ToLocalJniHandle (__this.ExtractAfl (pAfl));
			// Writes any changes the override made into the caller's Java array. For example, if
			// the override sets pAfl[0] to 7 in {1,2,3}, Java sees {7,2,3}. The write-back is
			// skipped when Java passed null.
			if (pAfl != null)
				JNIEnv.CopyArray (pAfl, native_pAfl);
			return __ret;
		}
#pragma warning restore 0169

		/// <java-name>
		/// extractAfl
		/// </java-name>
		[global::Android.Runtime.Register ("extractAfl", "([B)Ljava/util/List;", "GetExtractAfl_arrayBHandler")]
		protected virtual unsafe global::System.Collections.Generic.IList<global::Com.Github.Melrelor.Emvnfccard.Model.Afl>? ExtractAfl (byte[]? pAfl)
		{
			const string __id = "extractAfl.([B)Ljava/util/List;";
			// Creates a Java byte[] that copies pAfl. The Java method works on that copy, not on
			// the managed array.
			IntPtr native_pAfl = JNIEnv.NewArray (pAfl);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pAfl);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Android.Runtime.JavaList<global::Com.Github.Melrelor.Emvnfccard.Model.Afl>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// After the call, Java-side edits flow back: if Java turns {1,2,3} into {9,2,3},
				// pAfl reads {9,2,3}. The local reference is freed inside the same null check.
				if (pAfl != null) {
					JNIEnv.CopyArray (native_pAfl, pAfl);
					JNIEnv.DeleteLocalRef (native_pAfl);
				}
				// Keeps pAfl reachable until the copy-back above has finished.
				global::System.GC.KeepAlive (pAfl);
			}
		}

		/// <summary>
		/// Cached delegate for extractApplicationLabel.
		/// </summary>
		static Delegate? cb_extractApplicationLabel_arrayB;
#pragma warning disable 0169
		static Delegate GetExtractApplicationLabel_arrayBHandler ()
		{
			if (cb_extractApplicationLabel_arrayB == null)
				cb_extractApplicationLabel_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ExtractApplicationLabel_arrayB);
			return cb_extractApplicationLabel_arrayB;
		}

		static IntPtr n_ExtractApplicationLabel_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_pData)
		{
			var __this = global::Java.Lang.Object.GetObject<EmvParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? pData = (byte[]?) JNIEnv.GetArray (native_pData, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// NewString turns the override's managed string into a fresh Java string reference,
			// which is returned to the Java caller.
			IntPtr __ret = JNIEnv.NewString (__this.ExtractApplicationLabel (pData));
			if (pData != null)
				JNIEnv.CopyArray (pData, native_pData);
			return __ret;
		}
#pragma warning restore 0169

		/// <java-name>
		/// extractApplicationLabel
		/// </java-name>
		[global::Android.Runtime.Register ("extractApplicationLabel", "([B)Ljava/lang/String;", "GetExtractApplicationLabel_arrayBHandler")]
		protected virtual unsafe string? ExtractApplicationLabel (byte[]? pData)
		{
			const string __id = "extractApplicationLabel.([B)Ljava/lang/String;";
			// The Java array copy of pData that the Java method reads.
			IntPtr native_pData = JNIEnv.NewArray (pData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pData);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Reads the returned Java string into a managed string and releases the returned
				// reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (pData != null) {
					// Copies any Java-side changes back into pData and frees the array reference.
					// This runs only for a non-null array.
					JNIEnv.CopyArray (native_pData, pData);
					JNIEnv.DeleteLocalRef (native_pData);
				}
				global::System.GC.KeepAlive (pData);
			}
		}

		/// <summary>
		/// Cached delegate for extractCardHolderName, whose Java method returns nothing.
		/// </summary>
		static Delegate? cb_extractCardHolderName_arrayB;
#pragma warning disable 0169
		static Delegate GetExtractCardHolderName_arrayBHandler ()
		{
			if (cb_extractCardHolderName_arrayB == null)
				cb_extractCardHolderName_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ExtractCardHolderName_arrayB);
			return cb_extractCardHolderName_arrayB;
		}

		/// <summary>
		/// With a void return, the only things that flow back to Java are side effects and the
		/// array write-back below.
		/// </summary>
		static void n_ExtractCardHolderName_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_pData)
		{
			var __this = global::Java.Lang.Object.GetObject<EmvParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? pData = (byte[]?) JNIEnv.GetArray (native_pData, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Runs the managed implementation. That is the override when a subclass supplies one.
			__this.ExtractCardHolderName (pData);
			if (pData != null)
				JNIEnv.CopyArray (pData, native_pData);
		}
#pragma warning restore 0169

		/// <java-name>
		/// extractCardHolderName
		/// </java-name>
		[global::Android.Runtime.Register ("extractCardHolderName", "([B)V", "GetExtractCardHolderName_arrayBHandler")]
		protected virtual unsafe void ExtractCardHolderName (byte[]? pData)
		{
			// The signature ([B)V means one byte array in and no value out.
			const string __id = "extractCardHolderName.([B)V";
			IntPtr native_pData = JNIEnv.NewArray (pData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pData);
				// InvokeVirtualVoidMethod, because the Java method returns nothing. Its effects
				// show up only in the Java object's state or in pData after the copy-back.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (pData != null) {
					JNIEnv.CopyArray (native_pData, pData);
					JNIEnv.DeleteLocalRef (native_pData);
				}
				global::System.GC.KeepAlive (pData);
			}
		}

		/// <summary>
		/// Cached delegate for extractCommonsCardData, which returns a boolean.
		/// </summary>
		static Delegate? cb_extractCommonsCardData_arrayB;
#pragma warning disable 0169
		static Delegate GetExtractCommonsCardData_arrayBHandler ()
		{
			if (cb_extractCommonsCardData_arrayB == null)
				cb_extractCommonsCardData_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ExtractCommonsCardData_arrayB);
			return cb_extractCommonsCardData_arrayB;
		}

		/// <summary>
		/// The managed bool is handed back to Java as its boolean result. pGpo is copied in and
		/// written back like the other array arguments.
		/// </summary>
		static bool n_ExtractCommonsCardData_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_pGpo)
		{
			var __this = global::Java.Lang.Object.GetObject<EmvParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? pGpo = (byte[]?) JNIEnv.GetArray (native_pGpo, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.ExtractCommonsCardData (pGpo);
			if (pGpo != null)
				JNIEnv.CopyArray (pGpo, native_pGpo);
			return __ret;
		}
#pragma warning restore 0169

		/// <java-name>
		/// extractCommonsCardData
		/// </java-name>
		[global::Android.Runtime.Register ("extractCommonsCardData", "([B)Z", "GetExtractCommonsCardData_arrayBHandler")]
		protected virtual unsafe bool ExtractCommonsCardData (byte[]? pGpo)
		{
			const string __id = "extractCommonsCardData.([B)Z";
			// Java copy of pGpo, written back into pGpo in the finally block.
			IntPtr native_pGpo = JNIEnv.NewArray (pGpo);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pGpo);
				// The Java boolean comes back directly as a C# bool, with no reference to release.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				if (pGpo != null) {
					JNIEnv.CopyArray (native_pGpo, pGpo);
					JNIEnv.DeleteLocalRef (native_pGpo);
				}
				global::System.GC.KeepAlive (pGpo);
			}
		}

		/// <summary>
		/// Cached delegate for extractLogEntry.
		/// </summary>
		static Delegate? cb_extractLogEntry_arrayB;
#pragma warning disable 0169
		static Delegate GetExtractLogEntry_arrayBHandler ()
		{
			if (cb_extractLogEntry_arrayB == null)
				cb_extractLogEntry_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ExtractLogEntry_arrayB);
			return cb_extractLogEntry_arrayB;
		}

		static IntPtr n_ExtractLogEntry_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_pLogEntry)
		{
			var __this = global::Java.Lang.Object.GetObject<EmvParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? pLogEntry = (byte[]?) JNIEnv.GetArray (native_pLogEntry, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Converts the override's managed list of EmvTransactionRecord into a Java list
			// reference for the caller.
			IntPtr __ret = JavaList<global::Com.Github.Melrelor.Emvnfccard.Model.EmvTransactionRecord>.ToLocalJniHandle (__this.ExtractLogEntry (pLogEntry));
			if (pLogEntry != null)
				JNIEnv.CopyArray (pLogEntry, native_pLogEntry);
			return __ret;
		}
#pragma warning restore 0169

		/// <java-name>
		/// extractLogEntry
		/// </java-name>
		[global::Android.Runtime.Register ("extractLogEntry", "([B)Ljava/util/List;", "GetExtractLogEntry_arrayBHandler")]
		protected virtual unsafe global::System.Collections.Generic.IList<global::Com.Github.Melrelor.Emvnfccard.Model.EmvTransactionRecord>? ExtractLogEntry (byte[]? pLogEntry)
		{
			const string __id = "extractLogEntry.([B)Ljava/util/List;";
			// Java copy of pLogEntry, passed as the only argument.
			IntPtr native_pLogEntry = JNIEnv.NewArray (pLogEntry);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pLogEntry);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned java.util.List as a managed IList of EmvTransactionRecord and
				// takes over its reference.
				return global::Android.Runtime.JavaList<global::Com.Github.Melrelor.Emvnfccard.Model.EmvTransactionRecord>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (pLogEntry != null) {
					JNIEnv.CopyArray (native_pLogEntry, pLogEntry);
					JNIEnv.DeleteLocalRef (native_pLogEntry);
				}
				global::System.GC.KeepAlive (pLogEntry);
			}
		}

		/// <summary>
		/// Cached delegate for extractPublicData, which takes an array and a string.
		/// </summary>
		static Delegate? cb_extractPublicData_arrayBLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetExtractPublicData_arrayBLjava_lang_String_Handler ()
		{
			if (cb_extractPublicData_arrayBLjava_lang_String_ == null)
				cb_extractPublicData_arrayBLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_ExtractPublicData_arrayBLjava_lang_String_);
			return cb_extractPublicData_arrayBLjava_lang_String_;
		}

		/// <summary>
		/// Two reference arguments follow the environment and instance pointers, which matches the
		/// _JniMarshal_PPLL_Z shape: two pointers, two references, boolean result.
		/// </summary>
		static bool n_ExtractPublicData_arrayBLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pAid, IntPtr native_pApplicationLabel)
		{
			var __this = global::Java.Lang.Object.GetObject<EmvParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? pAid = (byte[]?) JNIEnv.GetArray (native_pAid, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The string is read into an immutable managed string. Unlike pAid, nothing is copied
			// back for it.
			string? pApplicationLabel = JNIEnv.GetString (native_pApplicationLabel, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ExtractPublicData (pAid, pApplicationLabel);
			if (pAid != null)
				JNIEnv.CopyArray (pAid, native_pAid);
			return __ret;
		}
#pragma warning restore 0169

		/// <java-name>
		/// extractPublicData
		/// </java-name>
		[global::Android.Runtime.Register ("extractPublicData", "([BLjava/lang/String;)Z", "GetExtractPublicData_arrayBLjava_lang_String_Handler")]
		protected virtual unsafe bool ExtractPublicData (byte[]? pAid, string? pApplicationLabel)
		{
			// The Java signature takes a byte array and a java.lang.String and returns a boolean.
			const string __id = "extractPublicData.([BLjava/lang/String;)Z";
			IntPtr native_pAid = JNIEnv.NewArray (pAid);
			// A new Java string reference that this method owns, which is why it is deleted in the
			// finally block.
			IntPtr native_pApplicationLabel = JNIEnv.NewString (pApplicationLabel);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_pAid);
				__args [1] = new JniArgumentValue (native_pApplicationLabel);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				if (pAid != null) {
					JNIEnv.CopyArray (native_pAid, pAid);
					JNIEnv.DeleteLocalRef (native_pAid);
				}
				// The string reference is deleted without a null check, unlike the array reference
				// above. Only pAid gets KeepAlive, because no managed object's handle is borrowed
				// for the string.
				JNIEnv.DeleteLocalRef (native_pApplicationLabel);
				global::System.GC.KeepAlive (pAid);
			}
		}

		/// <summary>
		/// Cached delegate for findCardScheme, which takes two strings.
		/// </summary>
		static Delegate? cb_findCardScheme_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetFindCardScheme_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_findCardScheme_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_findCardScheme_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_FindCardScheme_Ljava_lang_String_Ljava_lang_String_);
			return cb_findCardScheme_Ljava_lang_String_Ljava_lang_String_;
		}

		static IntPtr n_FindCardScheme_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pAid, IntPtr native_pCardNumber)
		{
			var __this = global::Java.Lang.Object.GetObject<EmvParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? pAid = JNIEnv.GetString (native_pAid, JniHandleOwnership.DoNotTransfer);
			string? pCardNumber = JNIEnv.GetString (native_pCardNumber, JniHandleOwnership.DoNotTransfer);
			// Returns a new Java reference to the scheme the override chose. Neither string
			// argument needs write-back.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.FindCardScheme (pAid, pCardNumber));
			return __ret;
		}
#pragma warning restore 0169

		/// <java-name>
		/// findCardScheme
		/// </java-name>
		[global::Android.Runtime.Register ("findCardScheme", "(Ljava/lang/String;Ljava/lang/String;)Lcom/github/melrelor/emvnfccard/enums/EmvCardScheme;", "GetFindCardScheme_Ljava_lang_String_Ljava_lang_String_Handler")]
		protected virtual unsafe global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme? FindCardScheme (string? pAid, string? pCardNumber)
		{
			const string __id = "findCardScheme.(Ljava/lang/String;Ljava/lang/String;)Lcom/github/melrelor/emvnfccard/enums/EmvCardScheme;";
			// Both strings are turned into Java strings owned by this method, and both are
			// released in the finally block.
			IntPtr native_pAid = JNIEnv.NewString (pAid);
			IntPtr native_pCardNumber = JNIEnv.NewString (pCardNumber);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_pAid);
				__args [1] = new JniArgumentValue (native_pCardNumber);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned Java enum object as the managed EmvCardScheme peer and takes
				// over the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_pAid);
				JNIEnv.DeleteLocalRef (native_pCardNumber);
			}
		}

		/// <summary>
		/// Cached delegate for getAids.
		/// </summary>
		static Delegate? cb_getAids_arrayB;
#pragma warning disable 0169
		static Delegate GetGetAids_arrayBHandler ()
		{
			if (cb_getAids_arrayB == null)
				cb_getAids_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetAids_arrayB);
			return cb_getAids_arrayB;
		}

		static IntPtr n_GetAids_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_pData)
		{
			var __this = global::Java.Lang.Object.GetObject<EmvParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? pData = (byte[]?) JNIEnv.GetArray (native_pData, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Each element of the managed list is a byte[]. ToLocalJniHandle builds a Java list
			// reference from the list for the caller.
			IntPtr __ret = JavaList<byte[]>.ToLocalJniHandle (__this.GetAids (pData));
			if (pData != null)
				JNIEnv.CopyArray (pData, native_pData);
			return __ret;
		}
#pragma warning restore 0169

		/// <java-name>
		/// getAids
		/// </java-name>
		[global::Android.Runtime.Register ("getAids", "([B)Ljava/util/List;", "GetGetAids_arrayBHandler")]
		protected virtual unsafe global::System.Collections.Generic.IList<byte[]?>? GetAids (byte[]? pData)
		{
			// The Java signature returns a raw java.util.List. The byte[] element type is set only
			// here on the managed side.
			const string __id = "getAids.([B)Ljava/util/List;";
			IntPtr native_pData = JNIEnv.NewArray (pData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pData);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Elements are declared nullable, so a null entry in the Java list surfaces as a
				// null byte[].
				return global::Android.Runtime.JavaList<byte[]?>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (pData != null) {
					JNIEnv.CopyArray (native_pData, pData);
					JNIEnv.DeleteLocalRef (native_pData);
				}
				global::System.GC.KeepAlive (pData);
			}
		}

		/// <summary>
		/// Cached delegate for getGetProcessingOptions.
		/// </summary>
		static Delegate? cb_getGetProcessingOptions_arrayBLcom_github_melrelor_emvnfccard_parser_IProvider_;
#pragma warning disable 0169
		static Delegate GetGetGetProcessingOptions_arrayBLcom_github_melrelor_emvnfccard_parser_IProvider_Handler ()
		{
			if (cb_getGetProcessingOptions_arrayBLcom_github_melrelor_emvnfccard_parser_IProvider_ == null)
				cb_getGetProcessingOptions_arrayBLcom_github_melrelor_emvnfccard_parser_IProvider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetGetProcessingOptions_arrayBLcom_github_melrelor_emvnfccard_parser_IProvider_);
			return cb_getGetProcessingOptions_arrayBLcom_github_melrelor_emvnfccard_parser_IProvider_;
		}

		static IntPtr n_GetGetProcessingOptions_arrayBLcom_github_melrelor_emvnfccard_parser_IProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pPdol, IntPtr native_pProvider)
		{
			var __this = global::Java.Lang.Object.GetObject<EmvParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? pPdol = (byte[]?) JNIEnv.GetArray (native_pPdol, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The provider is looked up without taking Java's reference. The null-forgiving
			// operator assumes Java passed a non-null provider.
			global::Com.Github.Melrelor.Emvnfccard.Parser.IProvider pProvider = global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Parser.IProvider> (native_pProvider, JniHandleOwnership.DoNotTransfer)!;
			// NewArray copies the returned managed byte[] into a new Java array, which is returned
			// to the caller.
			IntPtr __ret = JNIEnv.NewArray (__this.GetGetProcessingOptions (pPdol, pProvider));
			if (pPdol != null)
				JNIEnv.CopyArray (pPdol, native_pPdol);
			return __ret;
		}
#pragma warning restore 0169

		/// <java-name>
		/// getGetProcessingOptions
		/// </java-name>
		[global::Android.Runtime.Register ("getGetProcessingOptions", "([BLcom/github/melrelor/emvnfccard/parser/IProvider;)[B", "GetGetGetProcessingOptions_arrayBLcom_github_melrelor_emvnfccard_parser_IProvider_Handler")]
		protected virtual unsafe byte[]? GetGetProcessingOptions (byte[]? pPdol, global::Com.Github.Melrelor.Emvnfccard.Parser.IProvider? pProvider)
		{
			// Takes a byte array and an IProvider and returns a byte array.
			const string __id = "getGetProcessingOptions.([BLcom/github/melrelor/emvnfccard/parser/IProvider;)[B";
			IntPtr native_pPdol = JNIEnv.NewArray (pPdol);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_pPdol);
				// A null provider is sent as a null Java reference. Otherwise its own Java handle
				// is sent, which KeepAlive protects below.
				__args [1] = new JniArgumentValue ((pProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pProvider).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// GetArray copies the returned Java array into a new managed byte[] and releases
				// the reference. Later edits to the result do not reach Java.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (pPdol != null) {
					JNIEnv.CopyArray (native_pPdol, pPdol);
					JNIEnv.DeleteLocalRef (native_pPdol);
				}
				// Both arguments stay reachable until the copy-back and the release have finished.
				global::System.GC.KeepAlive (pPdol);
				global::System.GC.KeepAlive (pProvider);
			}
		}

		/// <summary>
		/// Cached delegate for getLogEntry, which takes a byte array and returns a byte array.
		/// </summary>
		static Delegate? cb_getLogEntry_arrayB;
#pragma warning disable 0169
		static Delegate GetGetLogEntry_arrayBHandler ()
		{
			if (cb_getLogEntry_arrayB == null)
				cb_getLogEntry_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetLogEntry_arrayB);
			return cb_getLogEntry_arrayB;
		}

		static IntPtr n_GetLogEntry_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_pSelectResponse)
		{
			var __this = global::Java.Lang.Object.GetObject<EmvParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? pSelectResponse = (byte[]?) JNIEnv.GetArray (native_pSelectResponse, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The returned managed array is copied into a new Java array. The input array is
			// written back separately below.
			IntPtr __ret = JNIEnv.NewArray (__this.GetLogEntry (pSelectResponse));
			if (pSelectResponse != null)
				JNIEnv.CopyArray (pSelectResponse, native_pSelectResponse);
			return __ret;
		}
#pragma warning restore 0169

		/// <java-name>
		/// getLogEntry
		/// </java-name>
		[global::Android.Runtime.Register ("getLogEntry", "([B)[B", "GetGetLogEntry_arrayBHandler")]
		protected virtual unsafe byte[]? GetLogEntry (byte[]? pSelectResponse)
		{
			const string __id = "getLogEntry.([B)[B";
			// Java copy of pSelectResponse, used as the only argument.
			IntPtr native_pSelectResponse = JNIEnv.NewArray (pSelectResponse);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pSelectResponse);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned Java array becomes a fresh managed byte[], and its local reference
				// is released.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (pSelectResponse != null) {
					JNIEnv.CopyArray (native_pSelectResponse, pSelectResponse);
					JNIEnv.DeleteLocalRef (native_pSelectResponse);
				}
				global::System.GC.KeepAlive (pSelectResponse);
			}
		}

		/// <summary>
		/// Cached delegate for parse.
		/// </summary>
		static Delegate? cb_parse_arrayBLcom_github_melrelor_emvnfccard_parser_IProvider_;
#pragma warning disable 0169
		static Delegate GetParse_arrayBLcom_github_melrelor_emvnfccard_parser_IProvider_Handler ()
		{
			if (cb_parse_arrayBLcom_github_melrelor_emvnfccard_parser_IProvider_ == null)
				cb_parse_arrayBLcom_github_melrelor_emvnfccard_parser_IProvider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_Parse_arrayBLcom_github_melrelor_emvnfccard_parser_IProvider_);
			return cb_parse_arrayBLcom_github_melrelor_emvnfccard_parser_IProvider_;
		}

		static bool n_Parse_arrayBLcom_github_melrelor_emvnfccard_parser_IProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pSelectResponse, IntPtr native_pProvider)
		{
			var __this = global::Java.Lang.Object.GetObject<EmvParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? pSelectResponse = (byte[]?) JNIEnv.GetArray (native_pSelectResponse, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Github.Melrelor.Emvnfccard.Parser.IProvider pProvider = global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Parser.IProvider> (native_pProvider, JniHandleOwnership.DoNotTransfer)!;
			// The override receives both the copied array and the provider wrapper. Its boolean
			// result is returned to Java after the array write-back.
			bool __ret = __this.Parse (pSelectResponse, pProvider);
			if (pSelectResponse != null)
				JNIEnv.CopyArray (pSelectResponse, native_pSelectResponse);
			return __ret;
		}
#pragma warning restore 0169

		/// <java-name>
		/// parse
		/// </java-name>
		[global::Android.Runtime.Register ("parse", "([BLcom/github/melrelor/emvnfccard/parser/IProvider;)Z", "GetParse_arrayBLcom_github_melrelor_emvnfccard_parser_IProvider_Handler")]
		protected virtual unsafe bool Parse (byte[]? pSelectResponse, global::Com.Github.Melrelor.Emvnfccard.Parser.IProvider? pProvider)
		{
			const string __id = "parse.([BLcom/github/melrelor/emvnfccard/parser/IProvider;)Z";
			// Java copy of pSelectResponse. Java-side edits come back into it in the finally
			// block.
			IntPtr native_pSelectResponse = JNIEnv.NewArray (pSelectResponse);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_pSelectResponse);
				// Same provider handling as the constructor: null becomes a null reference,
				// anything else sends its own handle.
				__args [1] = new JniArgumentValue ((pProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pProvider).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				if (pSelectResponse != null) {
					JNIEnv.CopyArray (native_pSelectResponse, pSelectResponse);
					JNIEnv.DeleteLocalRef (native_pSelectResponse);
				}
				// Both the array and the provider are kept alive until the Java call and the
				// write-back are done.
				global::System.GC.KeepAlive (pSelectResponse);
				global::System.GC.KeepAlive (pProvider);
			}
		}

		/// <summary>
		/// Cached delegate for parseFCIProprietaryTemplate.
		/// </summary>
		static Delegate? cb_parseFCIProprietaryTemplate_arrayB;
#pragma warning disable 0169
		static Delegate GetParseFCIProprietaryTemplate_arrayBHandler ()
		{
			if (cb_parseFCIProprietaryTemplate_arrayB == null)
				cb_parseFCIProprietaryTemplate_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ParseFCIProprietaryTemplate_arrayB);
			return cb_parseFCIProprietaryTemplate_arrayB;
		}

		static IntPtr n_ParseFCIProprietaryTemplate_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_pData)
		{
			var __this = global::Java.Lang.Object.GetObject<EmvParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? pData = (byte[]?) JNIEnv.GetArray (native_pData, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Same shape as GetLogEntry: the array comes in as a copy and goes back out, and the
			// returned array is newly allocated on the Java side.
			IntPtr __ret = JNIEnv.NewArray (__this.ParseFCIProprietaryTemplate (pData));
			if (pData != null)
				JNIEnv.CopyArray (pData, native_pData);
			return __ret;
		}
#pragma warning restore 0169

		/// <java-name>
		/// parseFCIProprietaryTemplate
		/// </java-name>
		[global::Android.Runtime.Register ("parseFCIProprietaryTemplate", "([B)[B", "GetParseFCIProprietaryTemplate_arrayBHandler")]
		protected virtual unsafe byte[]? ParseFCIProprietaryTemplate (byte[]? pData)
		{
			const string __id = "parseFCIProprietaryTemplate.([B)[B";
			// Java copy of pData passed to the Java method.
			IntPtr native_pData = JNIEnv.NewArray (pData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pData);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Converts the returned Java byte array into a separate managed array and releases
				// the reference.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (pData != null) {
					JNIEnv.CopyArray (native_pData, pData);
					JNIEnv.DeleteLocalRef (native_pData);
				}
				global::System.GC.KeepAlive (pData);
			}
		}

		/// <summary>
		/// Cached delegate for readEmvCard.
		/// </summary>
		static Delegate? cb_readEmvCard;
#pragma warning disable 0169
		static Delegate GetReadEmvCardHandler ()
		{
			if (cb_readEmvCard == null)
				cb_readEmvCard = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ReadEmvCard);
			return cb_readEmvCard;
		}

		static IntPtr n_ReadEmvCard (IntPtr jnienv, IntPtr native__this)
		{
			// Runs ReadEmvCard on the managed peer, which is the override if one exists, and
			// returns a new Java reference to the resulting card.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<EmvParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ReadEmvCard ());
		}
#pragma warning restore 0169

		/// <java-name>
		/// readEmvCard
		/// </java-name>
		[global::Android.Runtime.Register ("readEmvCard", "()Lcom/github/melrelor/emvnfccard/model/EmvCard;", "GetReadEmvCardHandler")]
		public virtual unsafe global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard? ReadEmvCard ()
		{
			// One of only two public call paths along with Card. It takes no arguments and returns
			// an EmvCard peer.
			const string __id = "readEmvCard.()Lcom/github/melrelor/emvnfccard/model/EmvCard;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned Java card as a managed EmvCard and takes over the local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for readWithAID.
		/// </summary>
		static Delegate? cb_readWithAID;
#pragma warning disable 0169
		static Delegate GetReadWithAIDHandler ()
		{
			if (cb_readWithAID == null)
				cb_readWithAID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ReadWithAID);
			return cb_readWithAID;
		}

		static void n_ReadWithAID (IntPtr jnienv, IntPtr native__this)
		{
			// No arguments and no result, so the callback only finds the peer and runs the managed
			// method.
			global::Java.Lang.Object.GetObject<EmvParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ReadWithAID ();
		}
#pragma warning restore 0169

		/// <java-name>
		/// readWithAID
		/// </java-name>
		[global::Android.Runtime.Register ("readWithAID", "()V", "GetReadWithAIDHandler")]
		protected virtual unsafe void ReadWithAID ()
		{
			const string __id = "readWithAID.()V";
			try {
				// Takes no arguments and returns nothing, so there is nothing to marshal in either
				// direction.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for readWithPSE.
		/// </summary>
		static Delegate? cb_readWithPSE;
#pragma warning disable 0169
		static Delegate GetReadWithPSEHandler ()
		{
			if (cb_readWithPSE == null)
				cb_readWithPSE = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ReadWithPSE);
			return cb_readWithPSE;
		}

		static bool n_ReadWithPSE (IntPtr jnienv, IntPtr native__this)
		{
			// The override's bool is returned to Java as its boolean result.
			return global::Java.Lang.Object.GetObject<EmvParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ReadWithPSE ();
		}
#pragma warning restore 0169

		/// <java-name>
		/// readWithPSE
		/// </java-name>
		[global::Android.Runtime.Register ("readWithPSE", "()Z", "GetReadWithPSEHandler")]
		protected virtual unsafe bool ReadWithPSE ()
		{
			const string __id = "readWithPSE.()Z";
			try {
				// The boolean result comes back directly, with no reference to release.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for selectAID.
		/// </summary>
		static Delegate? cb_selectAID_arrayB;
#pragma warning disable 0169
		static Delegate GetSelectAID_arrayBHandler ()
		{
			if (cb_selectAID_arrayB == null)
				cb_selectAID_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SelectAID_arrayB);
			return cb_selectAID_arrayB;
		}

		static IntPtr n_SelectAID_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_pAid)
		{
			var __this = global::Java.Lang.Object.GetObject<EmvParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? pAid = (byte[]?) JNIEnv.GetArray (native_pAid, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The override's returned array is copied into a new Java array. Any edits to pAid are
			// written back below.
			IntPtr __ret = JNIEnv.NewArray (__this.SelectAID (pAid));
			if (pAid != null)
				JNIEnv.CopyArray (pAid, native_pAid);
			return __ret;
		}
#pragma warning restore 0169

		/// <java-name>
		/// selectAID
		/// </java-name>
		[global::Android.Runtime.Register ("selectAID", "([B)[B", "GetSelectAID_arrayBHandler")]
		protected virtual unsafe byte[]? SelectAID (byte[]? pAid)
		{
			const string __id = "selectAID.([B)[B";
			// Java copy of pAid, which is the only argument.
			IntPtr native_pAid = JNIEnv.NewArray (pAid);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pAid);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned Java array is copied into a new managed byte[], and the reference
				// is released.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (pAid != null) {
					JNIEnv.CopyArray (native_pAid, pAid);
					JNIEnv.DeleteLocalRef (native_pAid);
				}
				global::System.GC.KeepAlive (pAid);
			}
		}

		/// <summary>
		/// Cached delegate for selectPaymentEnvironment.
		/// </summary>
		static Delegate? cb_selectPaymentEnvironment;
#pragma warning disable 0169
		static Delegate GetSelectPaymentEnvironmentHandler ()
		{
			if (cb_selectPaymentEnvironment == null)
				cb_selectPaymentEnvironment = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_SelectPaymentEnvironment);
			return cb_selectPaymentEnvironment;
		}

		static IntPtr n_SelectPaymentEnvironment (IntPtr jnienv, IntPtr native__this)
		{
			// Takes no input array, so the only marshaling step is copying the override's returned
			// byte[] into a new Java array.
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<EmvParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.SelectPaymentEnvironment ());
		}
#pragma warning restore 0169

		/// <java-name>
		/// selectPaymentEnvironment
		/// </java-name>
		[global::Android.Runtime.Register ("selectPaymentEnvironment", "()[B", "GetSelectPaymentEnvironmentHandler")]
		protected virtual unsafe byte[]? SelectPaymentEnvironment ()
		{
			// The signature ()[B means no arguments and a byte array back.
			const string __id = "selectPaymentEnvironment.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Copies the returned Java array into managed memory and releases its reference.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

	}
}

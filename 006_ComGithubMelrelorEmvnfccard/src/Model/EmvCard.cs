/*
 * Gives managed code a .NET view of a Java card-data object, where each property forwards to the
 * matching Java getter or setter over JNI. Java can also call back into managed overrides of those
 * same properties. Each getter calls the Java method named by its __id string through the shared
 * static _members table and turns the returned reference into a managed string, collection,
 * wrapper or primitive. Each setter turns the managed value into a JNI argument, makes the call,
 * then deletes or keeps alive what it made. In the other direction, each n_ method takes a Java
 * call, finds the managed peer and reads or writes the matching virtual property. The runtime
 * binds those n_ methods through the cached cb_ delegates that the Get...Handler methods build.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Melrelor.Emvnfccard.Model {
	/// <summary>
	/// Managed peer of the Java class com/github/melrelor/emvnfccard/model/EmvCard.
	/// DoNotGenerateAcw is set because that Java class already exists in the bound library. The
	/// path string must stay identical to the one given to _members at the bottom, or member
	/// lookups go to a different class.
	/// </summary>
	[global::Android.Runtime.Register ("com/github/melrelor/emvnfccard/model/EmvCard", DoNotGenerateAcw=true)]
	public class EmvCard : global::Com.Github.Melrelor.Emvnfccard.Model.AbstractData {

		/// <summary>
		/// Raw JNI handle of the Java class, read from _members so it always names the same class
		/// as the Register attribute. The new modifier hides the inherited member of the same name,
		/// so code in this type gets this class rather than the base class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this type's own member table, so lookups the runtime makes through this instance
		/// resolve against this Java class rather than the base class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic",
		                                                          Justification = "518838 - Unable to make these static since this is an override.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		/// <summary>
		/// ThresholdClass and ThresholdType mark the level of the hierarchy that this binding
		/// covers. Both are read from _members, so they always agree with JniPeerMembers and
		/// class_ref.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic",
		                                                          Justification = "518838 - Unable to make these static since this is an override.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. The transfer value says whether this peer takes
		/// over the given reference (TransferLocalRef) or leaves it with the caller
		/// (DoNotTransfer). The callbacks below reach peers through GetObject, which can arrive
		/// here when no managed wrapper exists yet.
		/// </summary>
		protected EmvCard (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model']/class[@name='EmvCard']/constructor[@name='EmvCard' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe EmvCard () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this peer, for example
			// when Java built the object first and the runtime is now making its managed side.
			// Returning here means no second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
							JniObjectReference o;
				// GetType() here is System.Object.GetType, not the Type property below. Passing
				// the runtime type lets a managed subclass get an instance of its own Java class
				// rather than plain EmvCard. The "()V" signature picks the Java constructor that
				// takes no parameters and returns void.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// TransferLocalRef hands the local reference to the peer, which takes ownership of
				// it, so nothing in this constructor may delete it.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				// FinishCreateInstance completes construction with the same "()V" constructor. It
				// comes after SetHandle so the peer is already bound to its handle by the time
				// construction finishes.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java getAid callback, built once by GetGetAidHandler and reused
		/// afterwards. Every cb_ field below follows the same pattern for its own Java method.
		/// </summary>
		static Delegate cb_getAid;
#pragma warning disable 0169
		/// <summary>
		/// Named by the third argument of the getter's Register attribute. The runtime looks it up
		/// by that name when it binds Java getAid, on a type that overrides Aid, to n_GetAid.
		/// Because of the null check, the delegate is created on the first request and the same
		/// object is returned after that.
		/// </summary>
		static Delegate GetGetAidHandler ()
		{
			if (cb_getAid == null)
				cb_getAid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAid);
			return cb_getAid;
		}

		/// <summary>
		/// Entry point for Java calls to getAid. DoNotTransfer leaves native__this owned by the
		/// caller. Reading the virtual Aid property runs any managed override. NewString then makes
		/// a new local reference, which becomes Java's return value.
		/// </summary>
		static IntPtr n_GetAid (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard __this = global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Aid);
		}
#pragma warning restore 0169

		static Delegate cb_setAid_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAid_Ljava_lang_String_Handler ()
		{
			if (cb_setAid_Ljava_lang_String_ == null)
				cb_setAid_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAid_Ljava_lang_String_);
			return cb_setAid_Ljava_lang_String_;
		}

		/// <summary>
		/// Setter callback. GetString copies the Java string into a managed string without taking
		/// ownership of native_aid, and the virtual setter then gets that copy. A null Java string
		/// arrives as a null value.
		/// </summary>
		static void n_SetAid_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_aid)
		{
			global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard __this = global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? aid = JNIEnv.GetString (native_aid, JniHandleOwnership.DoNotTransfer);
			__this.Aid = aid;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model']/class[@name='EmvCard']/method[@name='getAid' and count(parameter)=0]"
		public virtual unsafe string? Aid {
			// Ties this getter to Java getAid with signature ()Ljava/lang/String;, meaning no
			// parameters and a String result. It also names GetGetAidHandler as the source of the
			// callback delegate.
			[Register ("getAid", "()Ljava/lang/String;", "GetGetAidHandler")]
			get {
				// __id joins the Java method name and its JNI signature with a dot, for example
				// "getAid" + "." + "()Ljava/lang/String;". _members resolves the method ID from
				// this string, so it must match the Register attribute exactly.
				const string __id = "getAid.()Ljava/lang/String;";
				try {
					// Calls the Java getter through _members. If this object's managed type is a
					// subclass of EmvCard, the call is made non-virtually against EmvCard's Java
					// method. That way an override that calls base.Aid reaches Java's
					// implementation and does not loop back into itself through n_GetAid.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// With TransferLocalRef, GetString copies the characters and then deletes the
					// returned local reference. A Java null comes back as a null string.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setAid", "(Ljava/lang/String;)V", "GetSetAid_Ljava_lang_String_Handler")]
			set {
				const string __id = "setAid.(Ljava/lang/String;)V";

				// NewString makes a local reference to a new Java string holding value. It is
				// created before the try so that the finally only deletes a reference that exists.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// One-slot argument buffer on the stack for the single String parameter.
					// stackalloc is why the property is declared unsafe.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deleting the local reference in finally stops references from piling up when
					// the property is set many times, even if the Java setter throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getApplicationLabel;
#pragma warning disable 0169
		static Delegate GetGetApplicationLabelHandler ()
		{
			// Same lazy, build-once delegate cache as GetGetAidHandler, here for the
			// getApplicationLabel callback.
			if (cb_getApplicationLabel == null)
				cb_getApplicationLabel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetApplicationLabel);
			return cb_getApplicationLabel;
		}

		static IntPtr n_GetApplicationLabel (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard __this = global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ApplicationLabel);
		}
#pragma warning restore 0169

		static Delegate cb_setApplicationLabel_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetApplicationLabel_Ljava_lang_String_Handler ()
		{
			if (cb_setApplicationLabel_Ljava_lang_String_ == null)
				cb_setApplicationLabel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetApplicationLabel_Ljava_lang_String_);
			return cb_setApplicationLabel_Ljava_lang_String_;
		}

		static void n_SetApplicationLabel_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_applicationLabel)
		{
			global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard __this = global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? applicationLabel = JNIEnv.GetString (native_applicationLabel, JniHandleOwnership.DoNotTransfer);
			__this.ApplicationLabel = applicationLabel;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model']/class[@name='EmvCard']/method[@name='getApplicationLabel' and count(parameter)=0]"
		public virtual unsafe string? ApplicationLabel {
			// Follows the Aid pattern exactly; only the Java method names differ. Each __id string
			// must match its Register signature character for character, or the method lookup
			// fails.
			[Register ("getApplicationLabel", "()Ljava/lang/String;", "GetGetApplicationLabelHandler")]
			get {
				const string __id = "getApplicationLabel.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setApplicationLabel", "(Ljava/lang/String;)V", "GetSetApplicationLabel_Ljava_lang_String_Handler")]
			set {
				const string __id = "setApplicationLabel.(Ljava/lang/String;)V";

				// As in the Aid setter, the Java string is created outside the try so the finally
				// deletes exactly the reference that was made.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getAtrDescription;
#pragma warning disable 0169
		static Delegate GetGetAtrDescriptionHandler ()
		{
			if (cb_getAtrDescription == null)
				cb_getAtrDescription = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAtrDescription);
			return cb_getAtrDescription;
		}

		static IntPtr n_GetAtrDescription (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard __this = global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed collection from the property into a Java
			// collection reference, which becomes the value returned to Java.
			return JavaCollection<string>.ToLocalJniHandle (__this.AtrDescription);
		}
#pragma warning restore 0169

		static Delegate cb_setAtrDescription_Ljava_util_Collection_;
#pragma warning disable 0169
		static Delegate GetSetAtrDescription_Ljava_util_Collection_Handler ()
		{
			if (cb_setAtrDescription_Ljava_util_Collection_ == null)
				cb_setAtrDescription_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAtrDescription_Ljava_util_Collection_);
			return cb_setAtrDescription_Ljava_util_Collection_;
		}

		static void n_SetAtrDescription_Ljava_util_Collection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_atrDescription)
		{
			global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard __this = global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle presents the incoming java.util.Collection as ICollection<string>.
			// DoNotTransfer means the caller's reference is not taken over.
			global::System.Collections.Generic.ICollection<string>? atrDescription = JavaCollection<string>.FromJniHandle (native_atrDescription, JniHandleOwnership.DoNotTransfer);
			__this.AtrDescription = atrDescription;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model']/class[@name='EmvCard']/method[@name='getAtrDescription' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.ICollection<string>? AtrDescription {
			// The JNI signature names only java.util.Collection. The string element type is chosen
			// on the managed side and does not appear in the signature.
			[Register ("getAtrDescription", "()Ljava/util/Collection;", "GetGetAtrDescriptionHandler")]
			get {
				const string __id = "getAtrDescription.()Ljava/util/Collection;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// With TransferLocalRef, FromJniHandle takes over the returned reference, so
					// it must not be deleted here. A Java null gives a null collection.
					return global::Android.Runtime.JavaCollection<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setAtrDescription", "(Ljava/util/Collection;)V", "GetSetAtrDescription_Ljava_util_Collection_Handler")]
			set {
				const string __id = "setAtrDescription.(Ljava/util/Collection;)V";

				// Turns the managed collection into a Java collection reference before the call.
				// The finally deletes that local reference once the setter returns or throws.
				IntPtr native_value = JavaCollection<string>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
						  JNIEnv.DeleteLocalRef (native_value);
						  // KeepAlive keeps value reachable until the Java call has returned.
						  // Without it the managed collection, and any Java object behind it,
						  // could be collected while Java is still using it.
						  GC.KeepAlive (value);
				} 
			}
		}

		static Delegate cb_getCardNumber;
#pragma warning disable 0169
		static Delegate GetGetCardNumberHandler ()
		{
			if (cb_getCardNumber == null)
				cb_getCardNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCardNumber);
			return cb_getCardNumber;
		}

		static IntPtr n_GetCardNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard __this = global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same return path as n_GetAid: read the virtual property, then give Java a new local
			// string reference.
			return JNIEnv.NewString (__this.CardNumber);
		}
#pragma warning restore 0169

		static Delegate cb_setCardNumber_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCardNumber_Ljava_lang_String_Handler ()
		{
			if (cb_setCardNumber_Ljava_lang_String_ == null)
				cb_setCardNumber_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCardNumber_Ljava_lang_String_);
			return cb_setCardNumber_Ljava_lang_String_;
		}

		static void n_SetCardNumber_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardNumber)
		{
			global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard __this = global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? cardNumber = JNIEnv.GetString (native_cardNumber, JniHandleOwnership.DoNotTransfer);
			__this.CardNumber = cardNumber;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model']/class[@name='EmvCard']/method[@name='getCardNumber' and count(parameter)=0]"
		public virtual unsafe string? CardNumber {
			// Same String pattern as Aid, bound to getCardNumber and setCardNumber. A null in
			// either direction maps to a null string.
			[Register ("getCardNumber", "()Ljava/lang/String;", "GetGetCardNumberHandler")]
			get {
				const string __id = "getCardNumber.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setCardNumber", "(Ljava/lang/String;)V", "GetSetCardNumber_Ljava_lang_String_Handler")]
			set {
				const string __id = "setCardNumber.(Ljava/lang/String;)V";

				// Local Java string for the argument, deleted in the finally below.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getExpireDate;
#pragma warning disable 0169
		static Delegate GetGetExpireDateHandler ()
		{
			if (cb_getExpireDate == null)
				cb_getExpireDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetExpireDate);
			return cb_getExpireDate;
		}

		static IntPtr n_GetExpireDate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard __this = global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same return path as n_GetAid, for getExpireDate.
			return JNIEnv.NewString (__this.ExpireDate);
		}
#pragma warning restore 0169

		static Delegate cb_setExpireDate_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetExpireDate_Ljava_lang_String_Handler ()
		{
			if (cb_setExpireDate_Ljava_lang_String_ == null)
				cb_setExpireDate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetExpireDate_Ljava_lang_String_);
			return cb_setExpireDate_Ljava_lang_String_;
		}

		static void n_SetExpireDate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_expireDate)
		{
			global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard __this = global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? expireDate = JNIEnv.GetString (native_expireDate, JniHandleOwnership.DoNotTransfer);
			__this.ExpireDate = expireDate;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model']/class[@name='EmvCard']/method[@name='getExpireDate' and count(parameter)=0]"
		public virtual unsafe string? ExpireDate {
			// Same String pattern as Aid. The value passes through as an opaque string; this class
			// does no date parsing or checking.
			[Register ("getExpireDate", "()Ljava/lang/String;", "GetGetExpireDateHandler")]
			get {
				const string __id = "getExpireDate.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setExpireDate", "(Ljava/lang/String;)V", "GetSetExpireDate_Ljava_lang_String_Handler")]
			set {
				const string __id = "setExpireDate.(Ljava/lang/String;)V";

				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getHolderFirstname;
#pragma warning disable 0169
		static Delegate GetGetHolderFirstnameHandler ()
		{
			if (cb_getHolderFirstname == null)
				cb_getHolderFirstname = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHolderFirstname);
			return cb_getHolderFirstname;
		}

		static IntPtr n_GetHolderFirstname (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard __this = global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same return path as n_GetAid, for getHolderFirstname.
			return JNIEnv.NewString (__this.HolderFirstname);
		}
#pragma warning restore 0169

		static Delegate cb_setHolderFirstname_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetHolderFirstname_Ljava_lang_String_Handler ()
		{
			if (cb_setHolderFirstname_Ljava_lang_String_ == null)
				cb_setHolderFirstname_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetHolderFirstname_Ljava_lang_String_);
			return cb_setHolderFirstname_Ljava_lang_String_;
		}

		static void n_SetHolderFirstname_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_holderFirstname)
		{
			global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard __this = global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? holderFirstname = JNIEnv.GetString (native_holderFirstname, JniHandleOwnership.DoNotTransfer);
			__this.HolderFirstname = holderFirstname;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model']/class[@name='EmvCard']/method[@name='getHolderFirstname' and count(parameter)=0]"
		public virtual unsafe string? HolderFirstname {
			// Same String pattern as Aid, bound to getHolderFirstname and setHolderFirstname.
			[Register ("getHolderFirstname", "()Ljava/lang/String;", "GetGetHolderFirstnameHandler")]
			get {
				const string __id = "getHolderFirstname.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setHolderFirstname", "(Ljava/lang/String;)V", "GetSetHolderFirstname_Ljava_lang_String_Handler")]
			set {
				const string __id = "setHolderFirstname.(Ljava/lang/String;)V";

				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getHolderLastname;
#pragma warning disable 0169
		static Delegate GetGetHolderLastnameHandler ()
		{
			if (cb_getHolderLastname == null)
				cb_getHolderLastname = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHolderLastname);
			return cb_getHolderLastname;
		}

		static IntPtr n_GetHolderLastname (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard __this = global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.HolderLastname);
		}
#pragma warning restore 0169

		static Delegate cb_setHolderLastname_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetHolderLastname_Ljava_lang_String_Handler ()
		{
			if (cb_setHolderLastname_Ljava_lang_String_ == null)
				cb_setHolderLastname_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetHolderLastname_Ljava_lang_String_);
			return cb_setHolderLastname_Ljava_lang_String_;
		}

		static void n_SetHolderLastname_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_holderLastname)
		{
			global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard __this = global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? holderLastname = JNIEnv.GetString (native_holderLastname, JniHandleOwnership.DoNotTransfer);
			__this.HolderLastname = holderLastname;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model']/class[@name='EmvCard']/method[@name='getHolderLastname' and count(parameter)=0]"
		public virtual unsafe string? HolderLastname {
			// Same String pattern as Aid, bound to getHolderLastname and setHolderLastname.
			[Register ("getHolderLastname", "()Ljava/lang/String;", "GetGetHolderLastnameHandler")]
			get {
				const string __id = "getHolderLastname.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setHolderLastname", "(Ljava/lang/String;)V", "GetSetHolderLastname_Ljava_lang_String_Handler")]
			set {
				const string __id = "setHolderLastname.(Ljava/lang/String;)V";

				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getLeftPinTry;
#pragma warning disable 0169
		static Delegate GetGetLeftPinTryHandler ()
		{
			if (cb_getLeftPinTry == null)
				cb_getLeftPinTry = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLeftPinTry);
			return cb_getLeftPinTry;
		}

		static int n_GetLeftPinTry (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard __this = global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returned as a plain int. Java receives it as its 32-bit int with no conversion.
			return __this.LeftPinTry;
		}
#pragma warning restore 0169

		static Delegate cb_setLeftPinTry_I;
#pragma warning disable 0169
		static Delegate GetSetLeftPinTry_IHandler ()
		{
			if (cb_setLeftPinTry_I == null)
				cb_setLeftPinTry_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLeftPinTry_I);
			return cb_setLeftPinTry_I;
		}

		static void n_SetLeftPinTry_I (IntPtr jnienv, IntPtr native__this, int leftPinTry)
		{
			global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard __this = global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java int arrives as a C# int and goes straight to the virtual setter.
			__this.LeftPinTry = leftPinTry;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model']/class[@name='EmvCard']/method[@name='getLeftPinTry' and count(parameter)=0]"
		public virtual unsafe int LeftPinTry {
			[Register ("getLeftPinTry", "()I", "GetGetLeftPinTryHandler")]
			get {
				const string __id = "getLeftPinTry.()I";
				try {
					// InvokeVirtualInt32Method returns the value directly. The finally is empty
					// because no references are created in this getter.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
			[Register ("setLeftPinTry", "(I)V", "GetSetLeftPinTry_IHandler")]
			set {
				const string __id = "setLeftPinTry.(I)V";

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Signature (I)V takes one int and returns void. The int goes straight into
					// the argument slot, unlike the String setters, which first have to create a
					// Java string and delete it afterwards.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getListTransactions;
#pragma warning disable 0169
		static Delegate GetGetListTransactionsHandler ()
		{
			if (cb_getListTransactions == null)
				cb_getListTransactions = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetListTransactions);
			return cb_getListTransactions;
		}

		static IntPtr n_GetListTransactions (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard __this = global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed list of EmvTransactionRecord into a
			// java.util.List reference that Java receives as the return value.
			return JavaList<global::Com.Github.Melrelor.Emvnfccard.Model.EmvTransactionRecord>.ToLocalJniHandle (__this.ListTransactions);
		}
#pragma warning restore 0169

		static Delegate cb_setListTransactions_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetListTransactions_Ljava_util_List_Handler ()
		{
			if (cb_setListTransactions_Ljava_util_List_ == null)
				cb_setListTransactions_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetListTransactions_Ljava_util_List_);
			return cb_setListTransactions_Ljava_util_List_;
		}

		static void n_SetListTransactions_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listTransactions)
		{
			global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard __this = global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Presents the incoming java.util.List as IList<EmvTransactionRecord> without taking
			// over the caller's reference.
			global::System.Collections.Generic.IList<global::Com.Github.Melrelor.Emvnfccard.Model.EmvTransactionRecord>? listTransactions = JavaList<global::Com.Github.Melrelor.Emvnfccard.Model.EmvTransactionRecord>.FromJniHandle (native_listTransactions, JniHandleOwnership.DoNotTransfer);
			__this.ListTransactions = listTransactions;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model']/class[@name='EmvCard']/method[@name='getListTransactions' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Github.Melrelor.Emvnfccard.Model.EmvTransactionRecord>? ListTransactions {
			// The raw ()Ljava/util/List; signature carries no element type. EmvTransactionRecord
			// is known only on the managed side.
			[Register ("getListTransactions", "()Ljava/util/List;", "GetGetListTransactionsHandler")]
			get {
				const string __id = "getListTransactions.()Ljava/util/List;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef lets the wrapper take over the returned reference. A Java
					// null gives a null list.
					return global::Android.Runtime.JavaList<global::Com.Github.Melrelor.Emvnfccard.Model.EmvTransactionRecord>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setListTransactions", "(Ljava/util/List;)V", "GetSetListTransactions_Ljava_util_List_Handler")]
			set {
				const string __id = "setListTransactions.(Ljava/util/List;)V";

				// Turns the managed list into a Java list reference for the call. It is deleted in
				// the finally.
				IntPtr native_value = JavaList<global::Com.Github.Melrelor.Emvnfccard.Model.EmvTransactionRecord>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
						  JNIEnv.DeleteLocalRef (native_value);
						  // Keeps value reachable until the Java setter has returned, as in the
						  // AtrDescription setter.
						  GC.KeepAlive (value);
				} 
			}
		}

		static Delegate cb_isNfcLocked;
#pragma warning disable 0169
		static Delegate GetIsNfcLockedHandler ()
		{
			if (cb_isNfcLocked == null)
				cb_isNfcLocked = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsNfcLocked);
			return cb_isNfcLocked;
		}

		static bool n_IsNfcLocked (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard __this = global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NfcLocked;
		}
#pragma warning restore 0169

		static Delegate cb_setNfcLocked_Z;
#pragma warning disable 0169
		static Delegate GetSetNfcLocked_ZHandler ()
		{
			if (cb_setNfcLocked_Z == null)
				cb_setNfcLocked_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetNfcLocked_Z);
			return cb_setNfcLocked_Z;
		}

		static void n_SetNfcLocked_Z (IntPtr jnienv, IntPtr native__this, bool nfcLocked)
		{
			global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard __this = global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NfcLocked = nfcLocked;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model']/class[@name='EmvCard']/method[@name='isNfcLocked' and count(parameter)=0]"
		public virtual unsafe bool NfcLocked {
			// Java names the getter isNfcLocked and the setter setNfcLocked. Both map onto the one
			// NfcLocked property, while the handler and callback names follow the Java names.
			[Register ("isNfcLocked", "()Z", "GetIsNfcLockedHandler")]
			get {
				const string __id = "isNfcLocked.()Z";
				try {
					// InvokeVirtualBooleanMethod returns the Java boolean as a bool, with nothing
					// to release.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
			[Register ("setNfcLocked", "(Z)V", "GetSetNfcLocked_ZHandler")]
			set {
				const string __id = "setNfcLocked.(Z)V";

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The bool goes straight into the single argument slot for signature (Z)V.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getService;
#pragma warning disable 0169
		static Delegate GetGetServiceHandler ()
		{
			if (cb_getService == null)
				cb_getService = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetService);
			return cb_getService;
		}

		static IntPtr n_GetService (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard __this = global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the Java object behind the
			// managed Service. A null Service gives a zero handle, which Java sees as null.
			return JNIEnv.ToLocalJniHandle (__this.Service);
		}
#pragma warning restore 0169

		static Delegate cb_setService_Lcom_github_melrelor_emvnfccard_model_Service_;
#pragma warning disable 0169
		static Delegate GetSetService_Lcom_github_melrelor_emvnfccard_model_Service_Handler ()
		{
			if (cb_setService_Lcom_github_melrelor_emvnfccard_model_Service_ == null)
				cb_setService_Lcom_github_melrelor_emvnfccard_model_Service_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetService_Lcom_github_melrelor_emvnfccard_model_Service_);
			return cb_setService_Lcom_github_melrelor_emvnfccard_model_Service_;
		}

		static void n_SetService_Lcom_github_melrelor_emvnfccard_model_Service_ (IntPtr jnienv, IntPtr native__this, IntPtr native_service)
		{
			global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard __this = global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetObject returns the managed wrapper for native_service, or null for a null handle.
			// DoNotTransfer leaves the caller's reference alone.
			global::Com.Github.Melrelor.Emvnfccard.Model.Service? service = global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.Service> (native_service, JniHandleOwnership.DoNotTransfer);
			__this.Service = service;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model']/class[@name='EmvCard']/method[@name='getService' and count(parameter)=0]"
		public virtual unsafe global::Com.Github.Melrelor.Emvnfccard.Model.Service? Service {
			[Register ("getService", "()Lcom/github/melrelor/emvnfccard/model/Service;", "GetGetServiceHandler")]
			get {
				const string __id = "getService.()Lcom/github/melrelor/emvnfccard/model/Service;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// With TransferLocalRef, GetObject adopts the returned reference into the
					// wrapper instead of leaving it to be deleted here.
					return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.Service> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setService", "(Lcom/github/melrelor/emvnfccard/model/Service;)V", "GetSetService_Lcom_github_melrelor_emvnfccard_model_Service_Handler")]
			set {
				const string __id = "setService.(Lcom/github/melrelor/emvnfccard/model/Service;)V";

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes the Java handle of value directly, or IntPtr.Zero for null, which
					// Java receives as null. No new local reference is made, so there is nothing
					// to delete afterwards.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
						  // Only the raw handle was passed, so KeepAlive stops value from being
						  // collected, and its handle released, before the Java call returns.
						  GC.KeepAlive (value);
				} 
			}
		}

		static Delegate cb_getType;
#pragma warning disable 0169
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetType);
			return cb_getType;
		}

		/// <summary>
		/// n_GetType is a static callback with JNI parameters and is unrelated to
		/// System.Object.GetType.
		/// </summary>
		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard __this = global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Type);
		}
#pragma warning restore 0169

		static Delegate cb_setType_Lcom_github_melrelor_emvnfccard_enums_EmvCardScheme_;
#pragma warning disable 0169
		static Delegate GetSetType_Lcom_github_melrelor_emvnfccard_enums_EmvCardScheme_Handler ()
		{
			if (cb_setType_Lcom_github_melrelor_emvnfccard_enums_EmvCardScheme_ == null)
				cb_setType_Lcom_github_melrelor_emvnfccard_enums_EmvCardScheme_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetType_Lcom_github_melrelor_emvnfccard_enums_EmvCardScheme_);
			return cb_setType_Lcom_github_melrelor_emvnfccard_enums_EmvCardScheme_;
		}

		static void n_SetType_Lcom_github_melrelor_emvnfccard_enums_EmvCardScheme_ (IntPtr jnienv, IntPtr native__this, IntPtr native_type)
		{
			global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard __this = global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.EmvCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Java enum constant as EmvCardScheme, or gives null for a null
			// handle, and hands it to the virtual setter.
			global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme? type = global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme> (native_type, JniHandleOwnership.DoNotTransfer);
			__this.Type = type;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model']/class[@name='EmvCard']/method[@name='getType' and count(parameter)=0]"
		public virtual unsafe global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme? Type {
			// Named Type after Java getType. It returns a Java enum constant wrapped as
			// EmvCardScheme, not a System.Type, and is separate from the GetType() call in the
			// constructor.
			[Register ("getType", "()Lcom/github/melrelor/emvnfccard/enums/EmvCardScheme;", "GetGetTypeHandler")]
			get {
				const string __id = "getType.()Lcom/github/melrelor/emvnfccard/enums/EmvCardScheme;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef lets GetObject take over the returned reference to the enum
					// constant.
					return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setType", "(Lcom/github/melrelor/emvnfccard/enums/EmvCardScheme;)V", "GetSetType_Lcom_github_melrelor_emvnfccard_enums_EmvCardScheme_Handler")]
			set {
				const string __id = "setType.(Lcom/github/melrelor/emvnfccard/enums/EmvCardScheme;)V";

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Same handle passing as the Service setter: the constant's handle, or
					// IntPtr.Zero for null, with KeepAlive below holding value until the call
					// ends.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
						  GC.KeepAlive (value);
				} 
			}
		}

		/// <summary>
		/// Shared member table behind every getter, setter, the public constructor, class_ref,
		/// JniPeerMembers and the Threshold properties. Because it is static readonly, it is built
		/// once for the type. The Java class is looked up from this path, which must stay equal to
		/// the one in the Register attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/melrelor/emvnfccard/model/EmvCard", typeof (EmvCard));
	}
}

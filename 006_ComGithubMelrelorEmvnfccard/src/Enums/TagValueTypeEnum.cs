/*
 * Wraps a Java enum with six bound constants for use from C# through JNI. Each property fetches
 * one Java static field and wraps it. ValueOf looks up a constant by its Java name, and Values
 * returns the whole set. Every lookup goes through the static _members table keyed by the Java
 * class path. Returned local references are handed over with TransferLocalRef, and the one Java
 * string created, in ValueOf, is deleted in a finally block.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Melrelor.Emvnfccard.Enums {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.melrelor.emvnfccard.enums']/class[@name='TagValueTypeEnum']"
	[global::Android.Runtime.Register ("com/github/melrelor/emvnfccard/enums/TagValueTypeEnum", DoNotGenerateAcw=true)]
	public sealed partial class TagValueTypeEnum : global::Java.Lang.Enum {

		/// <summary>
		/// Each constant getter re-reads its Java static field on every access, since nothing here
		/// keeps the wrapper.
		/// </summary>
		[Register ("BINARY")]
		public static global::Com.Github.Melrelor.Emvnfccard.Enums.TagValueTypeEnum Binary {
			get {
				// The id pairs the Java field name with its JNI type signature, and both must
				// match the Java class. For example, renaming BINARY on the Java side breaks this
				// getter only when it is called.
				const string __id = "BINARY.Lcom/github/melrelor/emvnfccard/enums/TagValueTypeEnum;";
				// GetObjectValue returns a local reference to the Java constant, which the next
				// line wraps.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef makes GetObject responsible for the local reference. The !
				// asserts the field is not null.
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.TagValueTypeEnum> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// To add a constant, copy this shape with the Register name and the field part of __id
		/// both set to the Java constant name.
		/// </summary>
		[Register ("DOL")]
		public static global::Com.Github.Melrelor.Emvnfccard.Enums.TagValueTypeEnum Dol {
			get {
				const string __id = "DOL.Lcom/github/melrelor/emvnfccard/enums/TagValueTypeEnum;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.TagValueTypeEnum> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[Register ("MIXED")]
		public static global::Com.Github.Melrelor.Emvnfccard.Enums.TagValueTypeEnum Mixed {
			get {
				const string __id = "MIXED.Lcom/github/melrelor/emvnfccard/enums/TagValueTypeEnum;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.TagValueTypeEnum> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[Register ("NUMERIC")]
		public static global::Com.Github.Melrelor.Emvnfccard.Enums.TagValueTypeEnum Numeric {
			get {
				const string __id = "NUMERIC.Lcom/github/melrelor/emvnfccard/enums/TagValueTypeEnum;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.TagValueTypeEnum> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[Register ("TEMPLATE")]
		public static global::Com.Github.Melrelor.Emvnfccard.Enums.TagValueTypeEnum Template {
			get {
				const string __id = "TEMPLATE.Lcom/github/melrelor/emvnfccard/enums/TagValueTypeEnum;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.TagValueTypeEnum> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[Register ("TEXT")]
		public static global::Com.Github.Melrelor.Emvnfccard.Enums.TagValueTypeEnum Text {
			get {
				const string __id = "TEXT.Lcom/github/melrelor/emvnfccard/enums/TagValueTypeEnum;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.TagValueTypeEnum> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// The JNI class handle taken from _members, available within the assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1004:ProhibitGetTypeOverloads",
		                                                         Justification = "Required to preserve api surface.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the shared table so the base class looks up members against this Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1004:ProhibitGetTypeOverloads",
		                                                         Justification = "Required to preserve api surface.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// The same handle as class_ref, used by the Java.Lang.Object base as the Java class of
			// this binding.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1004:ProhibitGetTypeOverloads",
		                                                         Justification = "Required to preserve api surface.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Returns typeof(TagValueTypeEnum), as recorded when _members was created.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference. The internal access means callers get instances from
		/// the properties or lookups, not by construction.
		/// </summary>
		internal TagValueTypeEnum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Created once per type. The class path must equal the Java class name for every id lookup
		/// in this file to resolve.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/melrelor/emvnfccard/enums/TagValueTypeEnum", typeof (TagValueTypeEnum));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.melrelor.emvnfccard.enums']/class[@name='TagValueTypeEnum']/method[@name='valueOf' and count(parameter)=1 and parameter[1]/@type='java.lang.String']"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/github/melrelor/emvnfccard/enums/TagValueTypeEnum;", "")]
		public static unsafe global::Com.Github.Melrelor.Emvnfccard.Enums.TagValueTypeEnum ValueOf (string? name)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/github/melrelor/emvnfccard/enums/TagValueTypeEnum;";
			// Makes a Java string from name. Its local reference is released in the finally block.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				// A one-argument buffer allocated on the stack for the duration of the call, which
				// is why the method is unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The lookup uses the Java name, so "DOL" finds Dol while "Dol" does not, and an
				// unmatched name makes Java throw.
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.TagValueTypeEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Deletes the argument's local reference on both success and failure.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.melrelor.emvnfccard.enums']/class[@name='TagValueTypeEnum']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/github/melrelor/emvnfccard/enums/TagValueTypeEnum;", "")]
		public static unsafe global::Com.Github.Melrelor.Emvnfccard.Enums.TagValueTypeEnum[] Values ()
		{
			const string __id = "values.()[Lcom/github/melrelor/emvnfccard/enums/TagValueTypeEnum;";
			// No arguments are passed because values has no parameters.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Gives the constants in Java declaration order. The cast is needed because GetArray
			// returns a plain Array.
			return (global::Com.Github.Melrelor.Emvnfccard.Enums.TagValueTypeEnum[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Github.Melrelor.Emvnfccard.Enums.TagValueTypeEnum));
		}

	}
}

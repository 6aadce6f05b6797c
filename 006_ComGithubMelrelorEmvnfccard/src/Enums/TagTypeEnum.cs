/*
 * Wraps a Java enum that has two bound constants, Constructed and Primitive, for use from C#
 * through JNI. Each constant getter reads a Java static field. ValueOf and Values call the enum's
 * static methods. All of them resolve ids through the shared _members table and hand returned
 * local references to GetObject or GetArray with TransferLocalRef.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Melrelor.Emvnfccard.Enums {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.melrelor.emvnfccard.enums']/class[@name='TagTypeEnum']"
	[global::Android.Runtime.Register ("com/github/melrelor/emvnfccard/enums/TagTypeEnum", DoNotGenerateAcw=true)]
	public sealed partial class TagTypeEnum : global::Java.Lang.Enum {

		/// <summary>
		/// Every access does a new JNI read of the static field, with no caching on the managed
		/// side.
		/// </summary>
		[Register ("CONSTRUCTED")]
		public static global::Com.Github.Melrelor.Emvnfccard.Enums.TagTypeEnum Constructed {
			get {
				// The id is the field name followed by its JNI type. It must match the Java class
				// exactly, or the lookup fails at runtime.
				const string __id = "CONSTRUCTED.Lcom/github/melrelor/emvnfccard/enums/TagTypeEnum;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// GetObject takes ownership of the local reference. The ! asserts a non-null
				// constant.
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.TagTypeEnum> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[Register ("PRIMITIVE")]
		public static global::Com.Github.Melrelor.Emvnfccard.Enums.TagTypeEnum Primitive {
			get {
				const string __id = "PRIMITIVE.Lcom/github/melrelor/emvnfccard/enums/TagTypeEnum;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.TagTypeEnum> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// The JNI class handle for this enum, visible within the assembly.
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
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1004:ProhibitGetTypeOverloads",
		                                                         Justification = "Required to preserve api surface.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// This is the same handle as class_ref. It tells the base class which Java class this
			// wrapper corresponds to.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1004:ProhibitGetTypeOverloads",
		                                                         Justification = "Required to preserve api surface.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Instances come only from Java references wrapped by GetObject, because this constructor
		/// is internal.
		/// </summary>
		internal TagTypeEnum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// This is shared by every member here. The class path must match the Java class, since all
		/// ids are looked up against it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/melrelor/emvnfccard/enums/TagTypeEnum", typeof (TagTypeEnum));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.melrelor.emvnfccard.enums']/class[@name='TagTypeEnum']/method[@name='valueOf' and count(parameter)=1 and parameter[1]/@type='java.lang.String']"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/github/melrelor/emvnfccard/enums/TagTypeEnum;", "")]
		public static unsafe global::Com.Github.Melrelor.Emvnfccard.Enums.TagTypeEnum ValueOf (string? name)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/github/melrelor/emvnfccard/enums/TagTypeEnum;";
			// The Java string made from name is a local reference, which the finally block
			// deletes.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The name must match a Java constant exactly, such as "PRIMITIVE" and not
				// "Primitive". Otherwise Java throws during the call.
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.TagTypeEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Frees the argument reference even when valueOf throws.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.melrelor.emvnfccard.enums']/class[@name='TagTypeEnum']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/github/melrelor/emvnfccard/enums/TagTypeEnum;", "")]
		public static unsafe global::Com.Github.Melrelor.Emvnfccard.Enums.TagTypeEnum[] Values ()
		{
			const string __id = "values.()[Lcom/github/melrelor/emvnfccard/enums/TagTypeEnum;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Values comes back in the Java declaration order. GetArray needs the element type to
			// build wrappers of this class.
			return (global::Com.Github.Melrelor.Emvnfccard.Enums.TagTypeEnum[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Github.Melrelor.Emvnfccard.Enums.TagTypeEnum));
		}

	}
}

/*
 * Wraps a Java enum for use from C# through JNI and adds no logic of its own. Each constant
 * property reads one Java static field. Name, GetAid and GetAidByte call Java methods on the
 * wrapped object. The static lookups pass a string to Java and wrap the constant it returns. Every
 * field and method id is resolved through the single shared _members table, keyed by the Java
 * class path. Each method that creates a Java string deletes that local reference in a finally
 * block. Returned references are handed to the wrapping call with TransferLocalRef.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Melrelor.Emvnfccard.Enums {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.melrelor.emvnfccard.enums']/class[@name='EmvCardScheme']"
	[global::Android.Runtime.Register ("com/github/melrelor/emvnfccard/enums/EmvCardScheme", DoNotGenerateAcw=true)]
	public sealed partial class EmvCardScheme : global::Java.Lang.Enum {

		/// <summary>
		/// Every constant getter does a new JNI field read on each access, and nothing here caches
		/// the result. Code that reads a constant in a tight loop can hold it in a local to skip
		/// the repeated lookup.
		/// </summary>
		[Register ("AMERICAN_EXPRESS")]
		public static global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme AmericanExpress {
			get {
				// The id is the Java field name, a dot, then the field's JNI type signature. Both
				// parts must match the Java class exactly, or the lookup fails at runtime rather
				// than at build time.
				const string __id = "AMERICAN_EXPRESS.Lcom/github/melrelor/emvnfccard/enums/EmvCardScheme;";
				// GetObjectValue returns a JniObjectReference, which is a local reference to the
				// Java constant that the next line still has to wrap.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef passes ownership of the local reference to GetObject, so the
				// getter does not delete it itself. The trailing ! asserts a non-null result
				// without checking it.
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// To add a constant, copy this shape and keep the Register name and the field part of __id
		/// identical to the Java constant name. A mismatch shows up only when the getter first
		/// runs.
		/// </summary>
		[Register ("BANKAXEPT")]
		public static global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme Bankaxept {
			get {
				const string __id = "BANKAXEPT.Lcom/github/melrelor/emvnfccard/enums/EmvCardScheme;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[Register ("BANRISUL")]
		public static global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme Banrisul {
			get {
				const string __id = "BANRISUL.Lcom/github/melrelor/emvnfccard/enums/EmvCardScheme;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[Register ("BRADESCO")]
		public static global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme Bradesco {
			get {
				const string __id = "BRADESCO.Lcom/github/melrelor/emvnfccard/enums/EmvCardScheme;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[Register ("CB")]
		public static global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme Cb {
			get {
				const string __id = "CB.Lcom/github/melrelor/emvnfccard/enums/EmvCardScheme;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[Register ("COGEBAN")]
		public static global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme Cogeban {
			get {
				const string __id = "COGEBAN.Lcom/github/melrelor/emvnfccard/enums/EmvCardScheme;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[Register ("DANKORT")]
		public static global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme Dankort {
			get {
				const string __id = "DANKORT.Lcom/github/melrelor/emvnfccard/enums/EmvCardScheme;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[Register ("DISCOVER")]
		public static global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme Discover {
			get {
				const string __id = "DISCOVER.Lcom/github/melrelor/emvnfccard/enums/EmvCardScheme;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[Register ("EAPS")]
		public static global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme Eaps {
			get {
				const string __id = "EAPS.Lcom/github/melrelor/emvnfccard/enums/EmvCardScheme;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[Register ("ETRANZACT")]
		public static global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme Etranzact {
			get {
				const string __id = "ETRANZACT.Lcom/github/melrelor/emvnfccard/enums/EmvCardScheme;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[Register ("GOOGLE")]
		public static global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme Google {
			get {
				const string __id = "GOOGLE.Lcom/github/melrelor/emvnfccard/enums/EmvCardScheme;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[Register ("INTERAC")]
		public static global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme Interac {
			get {
				const string __id = "INTERAC.Lcom/github/melrelor/emvnfccard/enums/EmvCardScheme;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[Register ("INTER_SWITCH")]
		public static global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme InterSwitch {
			get {
				const string __id = "INTER_SWITCH.Lcom/github/melrelor/emvnfccard/enums/EmvCardScheme;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[Register ("JCB")]
		public static global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme Jcb {
			get {
				const string __id = "JCB.Lcom/github/melrelor/emvnfccard/enums/EmvCardScheme;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[Register ("LINK")]
		public static global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme Link {
			get {
				const string __id = "LINK.Lcom/github/melrelor/emvnfccard/enums/EmvCardScheme;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// The managed name MasterCard differs from the Java name MASTER_CARD. ValueOf and the
		/// Register attribute use the Java form.
		/// </summary>
		[Register ("MASTER_CARD")]
		public static global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme MasterCard {
			get {
				const string __id = "MASTER_CARD.Lcom/github/melrelor/emvnfccard/enums/EmvCardScheme;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[Register ("MIDLAND")]
		public static global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme Midland {
			get {
				const string __id = "MIDLAND.Lcom/github/melrelor/emvnfccard/enums/EmvCardScheme;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[Register ("NAB_VISA")]
		public static global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme NabVisa {
			get {
				const string __id = "NAB_VISA.Lcom/github/melrelor/emvnfccard/enums/EmvCardScheme;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[Register ("PBS")]
		public static global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme Pbs {
			get {
				const string __id = "PBS.Lcom/github/melrelor/emvnfccard/enums/EmvCardScheme;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// This Java constant is written in mixed case, so the Register name and the __id keep
		/// "Pro100" exactly. Changing it to upper case would make the field lookup fail.
		/// </summary>
		[Register ("Pro100")]
		public static global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme Pro100 {
			get {
				const string __id = "Pro100.Lcom/github/melrelor/emvnfccard/enums/EmvCardScheme;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[Register ("RUPAY")]
		public static global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme Rupay {
			get {
				const string __id = "RUPAY.Lcom/github/melrelor/emvnfccard/enums/EmvCardScheme;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[Register ("SPAN")]
		public static global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme Span {
			get {
				const string __id = "SPAN.Lcom/github/melrelor/emvnfccard/enums/EmvCardScheme;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[Register ("TENN")]
		public static global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme Tenn {
			get {
				const string __id = "TENN.Lcom/github/melrelor/emvnfccard/enums/EmvCardScheme;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[Register ("UNIONPAY")]
		public static global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme Unionpay {
			get {
				const string __id = "UNIONPAY.Lcom/github/melrelor/emvnfccard/enums/EmvCardScheme;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[Register ("UNKNOWN")]
		public static global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme Unknown {
			get {
				const string __id = "UNKNOWN.Lcom/github/melrelor/emvnfccard/enums/EmvCardScheme;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[Register ("VERVE")]
		public static global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme Verve {
			get {
				const string __id = "VERVE.Lcom/github/melrelor/emvnfccard/enums/EmvCardScheme;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[Register ("VISA")]
		public static global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme Visa {
			get {
				const string __id = "VISA.Lcom/github/melrelor/emvnfccard/enums/EmvCardScheme;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[Register ("ZIP")]
		public static global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme Zip {
			get {
				const string __id = "ZIP.Lcom/github/melrelor/emvnfccard/enums/EmvCardScheme;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[Register ("ZKA")]
		public static global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme Zka {
			get {
				const string __id = "ZKA.Lcom/github/melrelor/emvnfccard/enums/EmvCardScheme;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Gives the JNI class handle held by _members, for code in the same assembly that needs
		/// the Java class itself instead of an instance.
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
			// Returns the same static table used by the properties below, so the base class
			// resolves members against this Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1004:ProhibitGetTypeOverloads",
		                                                         Justification = "Required to preserve api surface.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// This is the same handle as class_ref. It tells the Java.Lang.Object base which Java
			// class this binding stands for.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1004:ProhibitGetTypeOverloads",
		                                                         Justification = "Required to preserve api surface.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Returns the managed type recorded in _members, which is typeof(EmvCardScheme) from
			// the field's initializer.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// There is no public constructor, so instances come only from Java references wrapped by
		/// GetObject. The transfer value tells the base how to treat the reference it is given.
		/// </summary>
		internal EmvCardScheme (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// This is initialized once for the type and shared by every member above and below. The
		/// class path string must match the Java class exactly, because each field and method id is
		/// looked up relative to it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/melrelor/emvnfccard/enums/EmvCardScheme", typeof (EmvCardScheme));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.melrelor.emvnfccard.enums']/class[@name='EmvCardScheme']/method[@name='getName' and count(parameter)=0]"
		public unsafe string Name {
			[Register ("getName", "()Ljava/lang/String;", "")]
			get {
				// A method id is the Java method name, a dot, then its JNI signature. Here it
				// means no parameters and a java.lang.String result.
				const string __id = "getName.()Ljava/lang/String;";

				// Calls getName on this wrapped instance. The null argument pointer matches the
				// empty parameter list in the signature.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// GetString turns the returned jstring into a managed string and takes over its
				// local reference. The ! asserts that the result is non-null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.melrelor.emvnfccard.enums']/class[@name='EmvCardScheme']/method[@name='getAid' and count(parameter)=0]"
		[Register ("getAid", "()[Ljava/lang/String;", "")]
		public unsafe string[] GetAid ()
		{
			// The signature "()[Ljava/lang/String;" means the Java method returns an array of
			// strings.
			const string __id = "getAid.()[Ljava/lang/String;";

			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// GetArray returns a plain Array, so the cast to string[] is needed. Passing
			// typeof(string) makes it build string elements.
			return (string[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.melrelor.emvnfccard.enums']/class[@name='EmvCardScheme']/method[@name='getAidByte' and count(parameter)=0]"
		[Register ("getAidByte", "()[[B", "")]
		public unsafe byte[][] GetAidByte ()
		{
			// The signature "()[[B" means the Java method returns an array of byte arrays.
			const string __id = "getAidByte.()[[B";

			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// The element type byte[] makes the result jagged. For example, a Java array holding
			// two byte arrays of lengths 5 and 7 comes back as a byte[2][] with inner lengths 5
			// and 7.
			return (byte[][]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte[]));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.melrelor.emvnfccard.enums']/class[@name='EmvCardScheme']/method[@name='getCardTypeByAid' and count(parameter)=1 and parameter[1]/@type='java.lang.String']"
		[Register ("getCardTypeByAid", "(Ljava/lang/String;)Lcom/github/melrelor/emvnfccard/enums/EmvCardScheme;", "")]
		public static unsafe global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme? GetCardTypeByAid (string? pAid)
		{
			const string __id = "getCardTypeByAid.(Ljava/lang/String;)Lcom/github/melrelor/emvnfccard/enums/EmvCardScheme;";
			// Creates a Java string holding a local reference for the argument. That reference is
			// released in the finally block below.
			IntPtr native_pAid = JNIEnv.NewString (pAid);
			// The try/finally releases the argument reference even when the Java call throws and
			// the exception reaches managed code.
			try {
				// A one-slot argument buffer on the stack, which lives only for this call. This is
				// why the method is marked unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pAid);
				// Calls the static Java method with the single string argument.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The return type is nullable and there is no ! here, so a null reply from Java
				// reaches the caller as null and must be handled there.
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only the argument reference is deleted here. The result's reference was already
				// handed to GetObject.
				JNIEnv.DeleteLocalRef (native_pAid);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.melrelor.emvnfccard.enums']/class[@name='EmvCardScheme']/method[@name='getCardTypeByCardNumber' and count(parameter)=1 and parameter[1]/@type='java.lang.String']"
		[Register ("getCardTypeByCardNumber", "(Ljava/lang/String;)Lcom/github/melrelor/emvnfccard/enums/EmvCardScheme;", "")]
		public static unsafe global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme GetCardTypeByCardNumber (string? pCardNumber)
		{
			// This uses the same marshalling as GetCardTypeByAid. The differences are the Java
			// method called and the non-nullable return type.
			const string __id = "getCardTypeByCardNumber.(Ljava/lang/String;)Lcom/github/melrelor/emvnfccard/enums/EmvCardScheme;";
			IntPtr native_pCardNumber = JNIEnv.NewString (pCardNumber);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pCardNumber);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Unlike GetCardTypeByAid, the result is asserted non-null with !, so a null from
				// Java would not be flagged here.
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Releases the local reference made for pCardNumber on both the normal path and
				// the exception path.
				JNIEnv.DeleteLocalRef (native_pCardNumber);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.melrelor.emvnfccard.enums']/class[@name='EmvCardScheme']/method[@name='valueOf' and count(parameter)=1 and parameter[1]/@type='java.lang.String']"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/github/melrelor/emvnfccard/enums/EmvCardScheme;", "")]
		public static unsafe global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme ValueOf (string? name)
		{
			// Java enum valueOf matches the Java constant name exactly. For example, "VISA" or
			// "MASTER_CARD" works, while the managed names "Visa" or "MasterCard" do not.
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/github/melrelor/emvnfccard/enums/EmvCardScheme;";
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// An unmatched name makes Java throw inside the call, so this line is reached only
				// with a real constant.
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// The argument string's local reference is freed whether or not valueOf found a
				// match.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.melrelor.emvnfccard.enums']/class[@name='EmvCardScheme']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/github/melrelor/emvnfccard/enums/EmvCardScheme;", "")]
		public static unsafe global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme[] Values ()
		{
			const string __id = "values.()[Lcom/github/melrelor/emvnfccard/enums/EmvCardScheme;";
			// The args pointer is null because values takes no parameters.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// The array holds the constants in the order the Java enum declares them. That order
			// need not be the alphabetical order of the properties above.
			return (global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Github.Melrelor.Emvnfccard.Enums.EmvCardScheme));
		}

	}
}

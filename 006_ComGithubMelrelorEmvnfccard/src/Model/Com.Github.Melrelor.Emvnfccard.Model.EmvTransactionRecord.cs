using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Melrelor.Emvnfccard.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model']/class[@name='EmvTransactionRecord']"
	[global::Android.Runtime.Register ("com/github/melrelor/emvnfccard/model/EmvTransactionRecord", DoNotGenerateAcw=true)]
	public partial class EmvTransactionRecord : global::Com.Github.Melrelor.Emvnfccard.Parser.Apdu.Impl.AbstractByteBean, global::Java.IO.ISerializable {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected EmvTransactionRecord (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/melrelor/emvnfccard/model/EmvTransactionRecord", typeof (EmvTransactionRecord));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model']/class[@name='EmvTransactionRecord']/constructor[@name='EmvTransactionRecord' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe EmvTransactionRecord () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			var __jobject = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__jobject.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static Delegate? cb_getAmount;
#pragma warning disable 0169
		static Delegate GetGetAmountHandler ()
		{
			if (cb_getAmount == null)
				cb_getAmount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAmount);
			return cb_getAmount;
		}

		static IntPtr n_GetAmount (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.EmvTransactionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Amount);
		}
#pragma warning restore 0169

		static Delegate? cb_setAmount_Ljava_lang_Float_;
#pragma warning disable 0169
		static Delegate GetSetAmount_Ljava_lang_Float_Handler ()
		{
			if (cb_setAmount_Ljava_lang_Float_ == null)
				cb_setAmount_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAmount_Ljava_lang_Float_);
			return cb_setAmount_Ljava_lang_Float_;
		}

		static void n_SetAmount_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_amount)
		{
			global::Com.Github.Melrelor.Emvnfccard.Model.EmvTransactionRecord __this = global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.EmvTransactionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Float? amount = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_amount, JniHandleOwnership.DoNotTransfer);
			__this.Amount = amount;
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Lang.Float? Amount {
			[Register ("getAmount", "()Ljava/lang/Float;", "GetGetAmountHandler")]
			get {
				const string __id = "getAmount.()Ljava/lang/Float;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setAmount", "(Ljava/lang/Float;)V", "GetSetAmount_Ljava_lang_Float_Handler")]
			set {
				const string __id = "setAmount.(Ljava/lang/Float;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static Delegate? cb_getCurrency;
#pragma warning disable 0169
		static Delegate GetGetCurrencyHandler ()
		{
			if (cb_getCurrency == null)
				cb_getCurrency = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCurrency);
			return cb_getCurrency;
		}

		static IntPtr n_GetCurrency (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.EmvTransactionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Currency);
		}
#pragma warning restore 0169

		static Delegate? cb_setCurrency_Lcom_github_melrelor_emvnfccard_model_enums_CurrencyEnum_;
#pragma warning disable 0169
		static Delegate GetSetCurrency_Lcom_github_melrelor_emvnfccard_model_enums_CurrencyEnum_Handler ()
		{
			if (cb_setCurrency_Lcom_github_melrelor_emvnfccard_model_enums_CurrencyEnum_ == null)
				cb_setCurrency_Lcom_github_melrelor_emvnfccard_model_enums_CurrencyEnum_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCurrency_Lcom_github_melrelor_emvnfccard_model_enums_CurrencyEnum_);
			return cb_setCurrency_Lcom_github_melrelor_emvnfccard_model_enums_CurrencyEnum_;
		}

		static void n_SetCurrency_Lcom_github_melrelor_emvnfccard_model_enums_CurrencyEnum_ (IntPtr jnienv, IntPtr native__this, IntPtr native_currency)
		{
			global::Com.Github.Melrelor.Emvnfccard.Model.EmvTransactionRecord __this = global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.EmvTransactionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CurrencyEnum? currency = global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CurrencyEnum> (native_currency, JniHandleOwnership.DoNotTransfer);
			__this.Currency = currency;
		}
#pragma warning restore 0169

		public virtual unsafe global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CurrencyEnum? Currency {
			[Register ("getCurrency", "()Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;", "GetGetCurrencyHandler")]
			get {
				const string __id = "getCurrency.()Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CurrencyEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setCurrency", "(Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;)V", "GetSetCurrency_Lcom_github_melrelor_emvnfccard_model_enums_CurrencyEnum_Handler")]
			set {
				const string __id = "setCurrency.(Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static Delegate? cb_getCyptogramData;
#pragma warning disable 0169
		static Delegate GetGetCyptogramDataHandler ()
		{
			if (cb_getCyptogramData == null)
				cb_getCyptogramData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCyptogramData);
			return cb_getCyptogramData;
		}

		static IntPtr n_GetCyptogramData (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.EmvTransactionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.CyptogramData);
		}
#pragma warning restore 0169

		static Delegate? cb_setCyptogramData_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCyptogramData_Ljava_lang_String_Handler ()
		{
			if (cb_setCyptogramData_Ljava_lang_String_ == null)
				cb_setCyptogramData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCyptogramData_Ljava_lang_String_);
			return cb_setCyptogramData_Ljava_lang_String_;
		}

		static void n_SetCyptogramData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cyptogramData)
		{
			global::Com.Github.Melrelor.Emvnfccard.Model.EmvTransactionRecord __this = global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.EmvTransactionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? cyptogramData = JNIEnv.GetString (native_cyptogramData, JniHandleOwnership.DoNotTransfer);
			__this.CyptogramData = cyptogramData;
		}
#pragma warning restore 0169

		public virtual unsafe string? CyptogramData {
			[Register ("getCyptogramData", "()Ljava/lang/String;", "GetGetCyptogramDataHandler")]
			get {
				const string __id = "getCyptogramData.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setCyptogramData", "(Ljava/lang/String;)V", "GetSetCyptogramData_Ljava_lang_String_Handler")]
			set {
				const string __id = "setCyptogramData.(Ljava/lang/String;)V";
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

		static Delegate? cb_getDate;
#pragma warning disable 0169
		static Delegate GetGetDateHandler ()
		{
			if (cb_getDate == null)
				cb_getDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDate);
			return cb_getDate;
		}

		static IntPtr n_GetDate (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.EmvTransactionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Date);
		}
#pragma warning restore 0169

		static Delegate? cb_setDate_Ljava_util_Date_;
#pragma warning disable 0169
		static Delegate GetSetDate_Ljava_util_Date_Handler ()
		{
			if (cb_setDate_Ljava_util_Date_ == null)
				cb_setDate_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDate_Ljava_util_Date_);
			return cb_setDate_Ljava_util_Date_;
		}

		static void n_SetDate_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_date)
		{
			global::Com.Github.Melrelor.Emvnfccard.Model.EmvTransactionRecord __this = global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.EmvTransactionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.Date? date = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_date, JniHandleOwnership.DoNotTransfer);
			__this.Date = date;
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Util.Date? Date {
			[Register ("getDate", "()Ljava/util/Date;", "GetGetDateHandler")]
			get {
				const string __id = "getDate.()Ljava/util/Date;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setDate", "(Ljava/util/Date;)V", "GetSetDate_Ljava_util_Date_Handler")]
			set {
				const string __id = "setDate.(Ljava/util/Date;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static Delegate? cb_getTerminalCountry;
#pragma warning disable 0169
		static Delegate GetGetTerminalCountryHandler ()
		{
			if (cb_getTerminalCountry == null)
				cb_getTerminalCountry = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTerminalCountry);
			return cb_getTerminalCountry;
		}

		static IntPtr n_GetTerminalCountry (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.EmvTransactionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.TerminalCountry);
		}
#pragma warning restore 0169

		static Delegate? cb_setTerminalCountry_Lcom_github_melrelor_emvnfccard_model_enums_CountryCodeEnum_;
#pragma warning disable 0169
		static Delegate GetSetTerminalCountry_Lcom_github_melrelor_emvnfccard_model_enums_CountryCodeEnum_Handler ()
		{
			if (cb_setTerminalCountry_Lcom_github_melrelor_emvnfccard_model_enums_CountryCodeEnum_ == null)
				cb_setTerminalCountry_Lcom_github_melrelor_emvnfccard_model_enums_CountryCodeEnum_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTerminalCountry_Lcom_github_melrelor_emvnfccard_model_enums_CountryCodeEnum_);
			return cb_setTerminalCountry_Lcom_github_melrelor_emvnfccard_model_enums_CountryCodeEnum_;
		}

		static void n_SetTerminalCountry_Lcom_github_melrelor_emvnfccard_model_enums_CountryCodeEnum_ (IntPtr jnienv, IntPtr native__this, IntPtr native_terminalCountry)
		{
			global::Com.Github.Melrelor.Emvnfccard.Model.EmvTransactionRecord __this = global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.EmvTransactionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum? terminalCountry = global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum> (native_terminalCountry, JniHandleOwnership.DoNotTransfer);
			__this.TerminalCountry = terminalCountry;
		}
#pragma warning restore 0169

		public virtual unsafe global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum? TerminalCountry {
			[Register ("getTerminalCountry", "()Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;", "GetGetTerminalCountryHandler")]
			get {
				const string __id = "getTerminalCountry.()Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setTerminalCountry", "(Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;)V", "GetSetTerminalCountry_Lcom_github_melrelor_emvnfccard_model_enums_CountryCodeEnum_Handler")]
			set {
				const string __id = "setTerminalCountry.(Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static Delegate? cb_getTime;
#pragma warning disable 0169
		static Delegate GetGetTimeHandler ()
		{
			if (cb_getTime == null)
				cb_getTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTime);
			return cb_getTime;
		}

		static IntPtr n_GetTime (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.EmvTransactionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Time);
		}
#pragma warning restore 0169

		static Delegate? cb_setTime_Ljava_util_Date_;
#pragma warning disable 0169
		static Delegate GetSetTime_Ljava_util_Date_Handler ()
		{
			if (cb_setTime_Ljava_util_Date_ == null)
				cb_setTime_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTime_Ljava_util_Date_);
			return cb_setTime_Ljava_util_Date_;
		}

		static void n_SetTime_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_time)
		{
			global::Com.Github.Melrelor.Emvnfccard.Model.EmvTransactionRecord __this = global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.EmvTransactionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.Date? time = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_time, JniHandleOwnership.DoNotTransfer);
			__this.Time = time;
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Util.Date? Time {
			[Register ("getTime", "()Ljava/util/Date;", "GetGetTimeHandler")]
			get {
				const string __id = "getTime.()Ljava/util/Date;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setTime", "(Ljava/util/Date;)V", "GetSetTime_Ljava_util_Date_Handler")]
			set {
				const string __id = "setTime.(Ljava/util/Date;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static Delegate? cb_getTransactionType;
#pragma warning disable 0169
		static Delegate GetGetTransactionTypeHandler ()
		{
			if (cb_getTransactionType == null)
				cb_getTransactionType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTransactionType);
			return cb_getTransactionType;
		}

		static IntPtr n_GetTransactionType (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.EmvTransactionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.TransactionType);
		}
#pragma warning restore 0169

		static Delegate? cb_setTransactionType_Lcom_github_melrelor_emvnfccard_model_enums_TransactionTypeEnum_;
#pragma warning disable 0169
		static Delegate GetSetTransactionType_Lcom_github_melrelor_emvnfccard_model_enums_TransactionTypeEnum_Handler ()
		{
			if (cb_setTransactionType_Lcom_github_melrelor_emvnfccard_model_enums_TransactionTypeEnum_ == null)
				cb_setTransactionType_Lcom_github_melrelor_emvnfccard_model_enums_TransactionTypeEnum_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTransactionType_Lcom_github_melrelor_emvnfccard_model_enums_TransactionTypeEnum_);
			return cb_setTransactionType_Lcom_github_melrelor_emvnfccard_model_enums_TransactionTypeEnum_;
		}

		static void n_SetTransactionType_Lcom_github_melrelor_emvnfccard_model_enums_TransactionTypeEnum_ (IntPtr jnienv, IntPtr native__this, IntPtr native_transactionType)
		{
			global::Com.Github.Melrelor.Emvnfccard.Model.EmvTransactionRecord __this = global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.EmvTransactionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Github.Melrelor.Emvnfccard.Model.Enums.TransactionTypeEnum? transactionType = global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.Enums.TransactionTypeEnum> (native_transactionType, JniHandleOwnership.DoNotTransfer);
			__this.TransactionType = transactionType;
		}
#pragma warning restore 0169

		public virtual unsafe global::Com.Github.Melrelor.Emvnfccard.Model.Enums.TransactionTypeEnum? TransactionType {
			[Register ("getTransactionType", "()Lcom/github/melrelor/emvnfccard/model/enums/TransactionTypeEnum;", "GetGetTransactionTypeHandler")]
			get {
				const string __id = "getTransactionType.()Lcom/github/melrelor/emvnfccard/model/enums/TransactionTypeEnum;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.Enums.TransactionTypeEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setTransactionType", "(Lcom/github/melrelor/emvnfccard/model/enums/TransactionTypeEnum;)V", "GetSetTransactionType_Lcom_github_melrelor_emvnfccard_model_enums_TransactionTypeEnum_Handler")]
			set {
				const string __id = "setTransactionType.(Lcom/github/melrelor/emvnfccard/model/enums/TransactionTypeEnum;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

	}
}

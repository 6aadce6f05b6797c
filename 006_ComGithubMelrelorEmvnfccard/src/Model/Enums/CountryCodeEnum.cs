/*
 * Exposes the constants and getters of a Java enum to managed code through JNI. Each static
 * property reads one Java static field by its name and type descriptor and wraps the returned
 * handle in a managed CountryCodeEnum. The instance properties call the matching Java getters on
 * the wrapped object and turn the results into .NET strings or ints. Every lookup goes through the
 * single shared _members table, which is bound to the Java class name, so class_ref,
 * ThresholdClass and every field or method access resolve against the same Java class. Nothing is
 * cached here: each property read or method call makes a fresh JNI call and receives a new local
 * reference.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Melrelor.Emvnfccard.Model.Enums
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']"
	[Register ("com/github/melrelor/emvnfccard/model/enums/CountryCodeEnum", DoNotGenerateAcw=true)]
	public sealed class CountryCodeEnum : global::Java.Lang.Enum, global::Com.Github.Melrelor.Emvnfccard.Model.Enums.IKeyEnum
	{

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='AD']"
		[Register ("AD")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Ad => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("AD.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='AE']"
		[Register ("AE")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Ae => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("AE.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='AF']"
		[Register ("AF")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Af => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("AF.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='AG']"
		[Register ("AG")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Ag => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("AG.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='AI']"
		[Register ("AI")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Ai => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("AI.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='AL']"
		[Register ("AL")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Al => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("AL.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='AM']"
		[Register ("AM")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Am => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("AM.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='AN']"
		[Register ("AN")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum An => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("AN.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='AO']"
		[Register ("AO")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Ao => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("AO.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='AQ']"
		[Register ("AQ")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Aq => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("AQ.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='AR']"
		[Register ("AR")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Ar => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("AR.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='AS']"
		[Register ("AS")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum As => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("AS.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='AT']"
		[Register ("AT")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum At => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("AT.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='AU']"
		[Register ("AU")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Au => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("AU.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='AW']"
		[Register ("AW")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Aw => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("AW.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='AX']"
		[Register ("AX")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Ax => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("AX.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='AZ']"
		[Register ("AZ")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Az => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("AZ.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='BA']"
		[Register ("BA")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Ba => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("BA.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='BB']"
		[Register ("BB")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Bb => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("BB.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='BD']"
		[Register ("BD")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Bd => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("BD.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='BE']"
		[Register ("BE")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Be => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("BE.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='BF']"
		[Register ("BF")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Bf => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("BF.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='BG']"
		[Register ("BG")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Bg => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("BG.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='BH']"
		[Register ("BH")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Bh => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("BH.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='BI']"
		[Register ("BI")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Bi => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("BI.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='BJ']"
		[Register ("BJ")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Bj => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("BJ.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='BL']"
		[Register ("BL")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Bl => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("BL.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='BM']"
		[Register ("BM")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Bm => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("BM.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='BN']"
		[Register ("BN")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Bn => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("BN.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='BO']"
		[Register ("BO")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Bo => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("BO.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='BQ']"
		[Register ("BQ")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Bq => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("BQ.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='BR']"
		[Register ("BR")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Br => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("BR.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='BS']"
		[Register ("BS")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Bs => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("BS.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='BT']"
		[Register ("BT")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Bt => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("BT.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='BV']"
		[Register ("BV")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Bv => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("BV.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='BW']"
		[Register ("BW")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Bw => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("BW.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='BY']"
		[Register ("BY")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum By => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("BY.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='BZ']"
		[Register ("BZ")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Bz => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("BZ.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='CA']"
		[Register ("CA")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Ca => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("CA.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='CC']"
		[Register ("CC")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Cc => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("CC.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='CD']"
		[Register ("CD")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Cd => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("CD.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='CF']"
		[Register ("CF")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Cf => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("CF.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='CG']"
		[Register ("CG")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Cg => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("CG.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='CH']"
		[Register ("CH")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Ch => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("CH.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='CI']"
		[Register ("CI")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Ci => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("CI.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='CK']"
		[Register ("CK")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Ck => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("CK.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='CL']"
		[Register ("CL")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Cl => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("CL.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='CM']"
		[Register ("CM")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Cm => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("CM.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='CN']"
		[Register ("CN")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Cn => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("CN.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='CO']"
		[Register ("CO")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Co => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("CO.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='CR']"
		[Register ("CR")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Cr => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("CR.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='CU']"
		[Register ("CU")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Cu => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("CU.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='CV']"
		[Register ("CV")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Cv => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("CV.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='CW']"
		[Register ("CW")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Cw => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("CW.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='CX']"
		[Register ("CX")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Cx => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("CX.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='CY']"
		[Register ("CY")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Cy => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("CY.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='CZ']"
		[Register ("CZ")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Cz => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("CZ.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='DE']"
		[Register ("DE")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum De => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("DE.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='DJ']"
		[Register ("DJ")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Dj => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("DJ.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='DK']"
		[Register ("DK")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Dk => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("DK.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='DM']"
		[Register ("DM")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Dm => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("DM.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='DO']"
		[Register ("DO")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Do => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("DO.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='DZ']"
		[Register ("DZ")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Dz => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("DZ.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='EC']"
		[Register ("EC")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Ec => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("EC.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='EE']"
		[Register ("EE")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Ee => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("EE.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='EG']"
		[Register ("EG")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Eg => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("EG.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='EH']"
		[Register ("EH")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Eh => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("EH.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='ER']"
		[Register ("ER")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Er => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("ER.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='ES']"
		[Register ("ES")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Es => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("ES.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='ET']"
		[Register ("ET")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Et => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("ET.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='FI']"
		[Register ("FI")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Fi => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("FI.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='FJ']"
		[Register ("FJ")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Fj => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("FJ.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='FK']"
		[Register ("FK")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Fk => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("FK.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='FM']"
		[Register ("FM")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Fm => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("FM.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='FO']"
		[Register ("FO")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Fo => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("FO.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='FR']"
		[Register ("FR")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Fr => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("FR.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='GA']"
		[Register ("GA")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Ga => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("GA.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='GB']"
		[Register ("GB")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Gb => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("GB.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='GD']"
		[Register ("GD")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Gd => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("GD.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='GE']"
		[Register ("GE")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Ge => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("GE.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='GF']"
		[Register ("GF")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Gf => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("GF.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='GG']"
		[Register ("GG")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Gg => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("GG.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='GH']"
		[Register ("GH")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Gh => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("GH.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='GI']"
		[Register ("GI")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Gi => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("GI.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='GL']"
		[Register ("GL")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Gl => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("GL.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='GM']"
		[Register ("GM")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Gm => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("GM.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='GN']"
		[Register ("GN")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Gn => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("GN.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='GP']"
		[Register ("GP")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Gp => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("GP.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='GQ']"
		[Register ("GQ")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Gq => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("GQ.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='GR']"
		[Register ("GR")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Gr => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("GR.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='GS']"
		[Register ("GS")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Gs => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("GS.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='GT']"
		[Register ("GT")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Gt => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("GT.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='GU']"
		[Register ("GU")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Gu => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("GU.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='GW']"
		[Register ("GW")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Gw => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("GW.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='GY']"
		[Register ("GY")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Gy => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("GY.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='HK']"
		[Register ("HK")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Hk => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("HK.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='HM']"
		[Register ("HM")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Hm => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("HM.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='HN']"
		[Register ("HN")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Hn => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("HN.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='HR']"
		[Register ("HR")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Hr => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("HR.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='HT']"
		[Register ("HT")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Ht => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("HT.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='HU']"
		[Register ("HU")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Hu => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("HU.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='ID']"
		[Register ("ID")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Id => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("ID.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='IE']"
		[Register ("IE")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Ie => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("IE.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='IL']"
		[Register ("IL")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Il => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("IL.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='IM']"
		[Register ("IM")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Im => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("IM.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='IN']"
		[Register ("IN")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum In => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("IN.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='IO']"
		[Register ("IO")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Io => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("IO.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='IQ']"
		[Register ("IQ")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Iq => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("IQ.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='IR']"
		[Register ("IR")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Ir => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("IR.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='IS']"
		[Register ("IS")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Is => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("IS.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='IT']"
		[Register ("IT")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum It => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("IT.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='JE']"
		[Register ("JE")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Je => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("JE.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='JM']"
		[Register ("JM")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Jm => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("JM.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='JO']"
		[Register ("JO")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Jo => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("JO.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='JP']"
		[Register ("JP")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Jp => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("JP.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='KE']"
		[Register ("KE")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Ke => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("KE.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='KG']"
		[Register ("KG")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Kg => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("KG.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='KH']"
		[Register ("KH")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Kh => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("KH.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='KI']"
		[Register ("KI")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Ki => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("KI.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='KM']"
		[Register ("KM")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Km => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("KM.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='KN']"
		[Register ("KN")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Kn => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("KN.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='KP']"
		[Register ("KP")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Kp => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("KP.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='KR']"
		[Register ("KR")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Kr => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("KR.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='KW']"
		[Register ("KW")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Kw => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("KW.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='KY']"
		[Register ("KY")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Ky => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("KY.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='KZ']"
		[Register ("KZ")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Kz => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("KZ.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='LA']"
		[Register ("LA")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum La => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("LA.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='LB']"
		[Register ("LB")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Lb => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("LB.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='LC']"
		[Register ("LC")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Lc => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("LC.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='LI']"
		[Register ("LI")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Li => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("LI.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='LK']"
		[Register ("LK")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Lk => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("LK.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='LR']"
		[Register ("LR")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Lr => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("LR.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='LS']"
		[Register ("LS")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Ls => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("LS.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='LT']"
		[Register ("LT")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Lt => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("LT.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='LU']"
		[Register ("LU")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Lu => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("LU.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='LV']"
		[Register ("LV")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Lv => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("LV.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='LY']"
		[Register ("LY")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Ly => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("LY.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='MA']"
		[Register ("MA")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Ma => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("MA.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='MC']"
		[Register ("MC")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Mc => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("MC.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='MD']"
		[Register ("MD")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Md => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("MD.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='ME']"
		[Register ("ME")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Me => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("ME.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='MF']"
		[Register ("MF")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Mf => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("MF.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='MG']"
		[Register ("MG")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Mg => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("MG.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='MH']"
		[Register ("MH")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Mh => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("MH.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='MK']"
		[Register ("MK")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Mk => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("MK.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='ML']"
		[Register ("ML")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Ml => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("ML.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='MM']"
		[Register ("MM")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Mm => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("MM.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='MN']"
		[Register ("MN")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Mn => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("MN.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='MO']"
		[Register ("MO")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Mo => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("MO.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='MP']"
		[Register ("MP")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Mp => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("MP.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='MQ']"
		[Register ("MQ")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Mq => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("MQ.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='MR']"
		[Register ("MR")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Mr => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("MR.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='MS']"
		[Register ("MS")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Ms => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("MS.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='MT']"
		[Register ("MT")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Mt => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("MT.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='MU']"
		[Register ("MU")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Mu => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("MU.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='MV']"
		[Register ("MV")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Mv => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("MV.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='MW']"
		[Register ("MW")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Mw => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("MW.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='MX']"
		[Register ("MX")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Mx => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("MX.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='MY']"
		[Register ("MY")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum My => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("MY.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='MZ']"
		[Register ("MZ")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Mz => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("MZ.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='NA']"
		[Register ("NA")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Na => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("NA.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='NC']"
		[Register ("NC")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Nc => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("NC.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='NE']"
		[Register ("NE")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Ne => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("NE.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='NF']"
		[Register ("NF")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Nf => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("NF.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='NG']"
		[Register ("NG")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Ng => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("NG.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='NI']"
		[Register ("NI")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Ni => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("NI.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='NL']"
		[Register ("NL")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Nl => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("NL.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='NO']"
		[Register ("NO")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum No => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("NO.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='NP']"
		[Register ("NP")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Np => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("NP.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='NR']"
		[Register ("NR")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Nr => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("NR.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='NU']"
		[Register ("NU")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Nu => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("NU.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='NZ']"
		[Register ("NZ")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Nz => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("NZ.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='OM']"
		[Register ("OM")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Om => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("OM.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='PA']"
		[Register ("PA")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Pa => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("PA.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='PE']"
		[Register ("PE")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Pe => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("PE.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='PF']"
		[Register ("PF")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Pf => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("PF.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='PG']"
		[Register ("PG")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Pg => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("PG.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='PH']"
		[Register ("PH")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Ph => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("PH.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='PK']"
		[Register ("PK")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Pk => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("PK.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='PL']"
		[Register ("PL")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Pl => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("PL.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='PM']"
		[Register ("PM")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Pm => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("PM.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='PN']"
		[Register ("PN")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Pn => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("PN.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='PR']"
		[Register ("PR")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Pr => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("PR.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='PS']"
		[Register ("PS")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Ps => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("PS.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='PT']"
		[Register ("PT")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Pt => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("PT.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='PW']"
		[Register ("PW")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Pw => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("PW.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='PY']"
		[Register ("PY")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Py => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("PY.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='QA']"
		[Register ("QA")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Qa => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("QA.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='RE']"
		[Register ("RE")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Re => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("RE.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='RO']"
		[Register ("RO")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Ro => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("RO.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='RS']"
		[Register ("RS")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Rs => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("RS.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='RU']"
		[Register ("RU")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Ru => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("RU.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='RW']"
		[Register ("RW")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Rw => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("RW.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='SA']"
		[Register ("SA")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Sa => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("SA.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='SB']"
		[Register ("SB")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Sb => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("SB.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='SC']"
		[Register ("SC")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Sc => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("SC.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='SD']"
		[Register ("SD")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Sd => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("SD.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='SE']"
		[Register ("SE")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Se => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("SE.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='SG']"
		[Register ("SG")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Sg => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("SG.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='SH']"
		[Register ("SH")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Sh => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("SH.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='SI']"
		[Register ("SI")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Si => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("SI.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='SJ']"
		[Register ("SJ")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Sj => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("SJ.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='SK']"
		[Register ("SK")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Sk => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("SK.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='SL']"
		[Register ("SL")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Sl => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("SL.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='SM']"
		[Register ("SM")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Sm => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("SM.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='SN']"
		[Register ("SN")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Sn => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("SN.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='SO']"
		[Register ("SO")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum So => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("SO.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='SR']"
		[Register ("SR")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Sr => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("SR.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='SS']"
		[Register ("SS")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Ss => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("SS.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='ST']"
		[Register ("ST")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum St => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("ST.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='SV']"
		[Register ("SV")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Sv => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("SV.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='SX']"
		[Register ("SX")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Sx => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("SX.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='SY']"
		[Register ("SY")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Sy => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("SY.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='SZ']"
		[Register ("SZ")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Sz => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("SZ.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='TC']"
		[Register ("TC")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Tc => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("TC.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='TD']"
		[Register ("TD")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Td => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("TD.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='TF']"
		[Register ("TF")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Tf => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("TF.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='TG']"
		[Register ("TG")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Tg => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("TG.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='TH']"
		[Register ("TH")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Th => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("TH.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='TJ']"
		[Register ("TJ")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Tj => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("TJ.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='TK']"
		[Register ("TK")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Tk => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("TK.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='TL']"
		[Register ("TL")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Tl => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("TL.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='TM']"
		[Register ("TM")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Tm => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("TM.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='TN']"
		[Register ("TN")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Tn => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("TN.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='TO']"
		[Register ("TO")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum To => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("TO.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='TR']"
		[Register ("TR")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Tr => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("TR.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='TT']"
		[Register ("TT")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Tt => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("TT.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='TV']"
		[Register ("TV")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Tv => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("TV.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='TW']"
		[Register ("TW")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Tw => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("TW.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='TZ']"
		[Register ("TZ")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Tz => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("TZ.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='UA']"
		[Register ("UA")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Ua => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("UA.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='UG']"
		[Register ("UG")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Ug => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("UG.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='UM']"
		[Register ("UM")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Um => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("UM.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='US']"
		[Register ("US")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Us => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("US.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='UY']"
		[Register ("UY")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Uy => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("UY.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='UZ']"
		[Register ("UZ")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Uz => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("UZ.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='VA']"
		[Register ("VA")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Va => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("VA.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='VC']"
		[Register ("VC")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Vc => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("VC.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='VE']"
		[Register ("VE")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Ve => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("VE.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='VG']"
		[Register ("VG")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Vg => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("VG.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='VI']"
		[Register ("VI")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Vi => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("VI.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='VN']"
		[Register ("VN")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Vn => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("VN.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='VU']"
		[Register ("VU")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Vu => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("VU.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='WF']"
		[Register ("WF")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Wf => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("WF.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='WS']"
		[Register ("WS")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Ws => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("WS.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='YE']"
		[Register ("YE")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Ye => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("YE.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='YT']"
		[Register ("YT")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Yt => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("YT.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='ZA']"
		[Register ("ZA")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Za => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("ZA.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='ZM']"
		[Register ("ZM")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Zm => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("ZM.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/field[@name='ZW']"
		[Register ("ZW")]
		public static global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum Zw => global::Java.Lang.Object.GetObject<Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum>(_members.StaticFields.GetObjectValue ("ZW.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);

		/// <summary>
		/// Hides the inherited class_ref with the JNI class handle of this Java enum. The handle
		/// comes from the shared _members table, so it always names the same Java class that every
		/// field and method lookup in this type uses. Code that needs the raw jclass, for example
		/// to call JNI functions directly, should take it from here instead of looking the class up
		/// by name again.
		/// </summary>
		internal static new IntPtr class_ref {
			// Returns the handle of the peer type's reference without creating a new JNI
			// reference. Callers must not delete this handle, because it belongs to the peer type
			// held by _members.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hidden from the debugger and from IntelliSense because it is runtime plumbing and not
		/// part of the enum's public surface.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands the runtime the same static _members instance that the static and instance
			// accessors below use, so base-class code resolves members against this Java class and
			// not a base such as java.lang.Enum.
			get { return _members; }
		}

		/// <summary>
		/// Hidden from debuggers and editors for the same reason as JniPeerMembers above.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// The Java.Lang.Object base compares the runtime type of an instance against
			// ThresholdType and ThresholdClass when it decides how to dispatch a call. Returning
			// this enum's own class handle makes this type the threshold for those checks.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hidden from debuggers and editors because it is only consulted by the binding runtime.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Returns the managed type registered with _members, which is typeof(CountryCodeEnum)
			// as passed at the bottom of the class. It pairs with ThresholdClass, so the managed
			// type and the Java class here refer to the same enum.
			get { return _members.ManagedPeerType; }
		}

		// This constructor is NOT to be used directly; this API is exposed to allow obtaining references
		// to instances of this type when they are created by the Android ecosystem.  See also
		// https://developer.android.com/guide/practices/jni#understand_jniglobalref_and_jnilocalref
		// for the valid handling of JNI references created by both managed and unmanaged code.
		internal CountryCodeEnum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/method[@name='getAlpha2' and count(parameter)=0]"
		public unsafe string Alpha2 {
			// Binds this getter to the Java method getAlpha2 with signature ()Ljava/lang/String;.
			// The empty connector string means no managed callback is registered, so Java cannot
			// call back into an override of this property.
			[Register ("getAlpha2", "()Ljava/lang/String;", "")]
			get {
				// Calls getAlpha2 on the wrapped Java object through a virtual JNI call and
				// receives a local reference to a java.lang.String. GetString copies the
				// characters into a .NET string and, because of TransferLocalRef, releases that
				// local reference. The member key joins the Java method name and its JNI signature
				// with a dot, as in "getAlpha2.()Ljava/lang/String;". If this text does not match
				// the Java method exactly, the lookup fails at run time.
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getAlpha2.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;", "")]
		public static unsafe global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum ValueOf (string name)
		{
			// Creates a Java string from the managed name and holds it as a JNI local reference.
			// The try/finally that follows exists so that this reference is released however the
			// Java call ends.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			// Everything from here until the finally block may throw, including a Java exception
			// from valueOf that surfaces as a managed exception. The finally still runs, so
			// native_name is never leaked.
			try {
				// Reserves room for exactly one JNI argument on the stack. The buffer lives only
				// for this call, so nothing must keep the pointer after the method returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Wraps the Java string handle as the single jobject argument that valueOf
				// expects.
				__args [0] = new JniArgumentValue (native_name);
				// Calls the static Java valueOf(String), which matches the given text against the
				// Java constant names exactly and case-sensitively. For example, "FR" yields the
				// same Java constant that the Fr property reads. Following standard Java enum
				// behavior, "fr" or any name not declared in the Java enum makes Java throw
				// IllegalArgumentException, which reaches the caller as a managed exception.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;", __args);
				// Wraps the returned local reference in a managed CountryCodeEnum and takes
				// ownership of it through TransferLocalRef, so the caller gets a usable object and
				// the raw local reference is not left open.
				return global::Java.Lang.Object.GetObject<global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the Java string created for the argument. This runs after the result
				// has already been wrapped and also when valueOf throws, which keeps local
				// references from piling up when the method is called many times in one native
				// frame.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;", "")]
		public static unsafe global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum[] Values ()
		{
			// Calls the static Java values() method, which returns the constants in declaration
			// order as a new Java array. GetArray then copies that array into a managed
			// CountryCodeEnum[] whose element type is given by the typeof argument, and
			// TransferLocalRef releases the Java array's local reference afterwards. Each call
			// repeats the JNI round trip and builds a new managed array, so callers that loop over
			// the constants often should keep the result. Changing the array does not change the
			// Java enum.
			return (global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum[]) global::Android.Runtime.JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Github.Melrelor.Emvnfccard.Model.Enums.CountryCodeEnum));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/method[@name='getName' and count(parameter)=0]"
		public unsafe string Name {
			// Binds this getter to the Java method getName. This is a separate Java method from
			// the built-in Enum.name(), so its text is whatever getName returns and not
			// necessarily the identifier given to ValueOf.
			[Register ("getName", "()Ljava/lang/String;", "")]
			get {
				// Calls getName virtually on the wrapped Java object and converts the returned
				// java.lang.String to a .NET string, releasing the local reference as part of the
				// conversion.
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/method[@name='getNumeric' and count(parameter)=0]"
		public unsafe int Numeric {
			// Binds this getter to the Java method getNumeric with signature ()I, which returns a
			// primitive Java int.
			[Register ("getNumeric", "()I", "")]
			get {
				// Calls getNumeric virtually and returns the Java int directly as a .NET int. A
				// primitive comes back from this call, so there is no object handle to wrap or
				// release, unlike the string getters.
				return _members.InstanceMethods.InvokeAbstractInt32Method ("getNumeric.()I", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/method[@name='getKey' and count(parameter)=0]"
		public unsafe int Key {
			// Binds this getter to the Java method getKey with signature ()I. This type also
			// implements IKeyEnum, and this property is where Key is exposed.
			[Register ("getKey", "()I", "")]
			get {
				// Calls getKey virtually and returns the primitive int result with no reference
				// handling. Each read makes a new JNI call, so code that reads Key in a loop may
				// want to keep the value.
				return _members.InstanceMethods.InvokeAbstractInt32Method ("getKey.()I", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/enum[@name='CountryCodeEnum']/method[@name='getAlpha3' and count(parameter)=0]"
		public unsafe string Alpha3 {
			// Binds this getter to the Java method getAlpha3 with signature ()Ljava/lang/String;,
			// which is registered the same way as Alpha2.
			[Register ("getAlpha3", "()Ljava/lang/String;", "")]
			get {
				// Calls getAlpha3 virtually and copies the returned Java string into a .NET
				// string. TransferLocalRef releases the local reference once the copy is made.
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getAlpha3.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Holds the one member-lookup table that every static field read, static method call,
		/// instance getter and class handle in this type goes through. It is a static readonly
		/// field, so it is set up during type initialization before any of those members can use
		/// it. The JNI class name given here must match the Java enum's real binary name. If the
		/// Java class is renamed or moved, this string, the Register attribute on the class and the
		/// type descriptor inside every field key such as
		/// "AD.Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;" must all change
		/// together, or lookups fail at run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/melrelor/emvnfccard/model/enums/CountryCodeEnum", typeof (CountryCodeEnum));
	}
}

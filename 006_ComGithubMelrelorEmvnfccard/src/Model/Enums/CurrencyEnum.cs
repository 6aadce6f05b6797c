/*
 * Exposes a Java enum of currencies to .NET through JNI. Each static property fetches one enum
 * constant from a static field of the Java class. The instance and static methods forward calls to
 * the matching Java methods and turn their results into managed strings, ints, arrays or wrapper
 * objects. All JNI lookups go through the single shared _members table, keyed by strings that join
 * a Java member name to its JNI type signature. References that Java returns are passed on with
 * TransferLocalRef, so the conversion step takes them over and releases them. There is no public
 * constructor, so instances only arrive wrapped around references the Java side hands back.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Melrelor.Emvnfccard.Model.Enums
{
    /// <summary>
    /// Binds the managed type to an existing Java class by its slash-separated JNI name.
    /// DoNotGenerateAcw means no Java callable wrapper is produced for this type, so the Java class
    /// must already exist at run time, and every field and method lookup below resolves against it.
    /// </summary>
    [Register ("com/github/melrelor/emvnfccard/model/enums/CurrencyEnum", DoNotGenerateAcw = true)]
    public sealed class CurrencyEnum : Java.Lang.Enum, IKeyEnum
    {
        /// <summary>
        /// Register ties this property to the Java static field named AED. The same name must
        /// appear before the dot in the lookup string below, or the field lookup fails when the
        /// property is read.
        /// </summary>
        [Register ("AED")]
        public static CurrencyEnum Aed {
            // The lookup key is the field name, a dot, then the field's JNI type signature: L, the
            // slash-separated class name, and a semicolon. GetObjectValue returns a local JNI
            // reference, and GetObject with TransferLocalRef wraps it as a CurrencyEnum and takes
            // over releasing that reference, so the caller must not delete it.
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("AED.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("AFN")]
        public static CurrencyEnum Afn {
            // Every read of a constant property goes to Java again. None of these getters stores
            // its result in a managed field, so code that reads a constant many times in a loop
            // can hold it in a local variable instead.
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("AFN.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("ALL")]
        public static CurrencyEnum All {
            // The managed name All is only the Pascal-cased form of the Java field ALL. The lookup
            // string keeps the Java spelling, so renaming the C# property is harmless, while
            // changing the string breaks the lookup.
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("ALL.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("AMD")]
        public static CurrencyEnum Amd {
            // The getter is static and needs no instance. The static table performs the lookup on
            // the class itself, so the getter works before any CurrencyEnum wrapper exists.
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("AMD.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("ANG")]
        public static CurrencyEnum Ang {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("ANG.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("AOA")]
        public static CurrencyEnum Aoa {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("AOA.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("ARS")]
        public static CurrencyEnum Ars {
            // The getter wraps whatever reference the Java field holds at the time of the read.
            // Java enum constants are static final fields, so every read names the same constant.
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("ARS.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("AUD")]
        public static CurrencyEnum Aud {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("AUD.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("AWG")]
        public static CurrencyEnum Awg {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("AWG.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("AZN")]
        public static CurrencyEnum Azn {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("AZN.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("BAM")]
        public static CurrencyEnum Bam {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("BAM.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("BBD")]
        public static CurrencyEnum Bbd {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("BBD.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("BDT")]
        public static CurrencyEnum Bdt {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("BDT.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("BGN")]
        public static CurrencyEnum Bgn {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("BGN.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("BHD")]
        public static CurrencyEnum Bhd {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("BHD.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("BIF")]
        public static CurrencyEnum Bif {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("BIF.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("BMD")]
        public static CurrencyEnum Bmd {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("BMD.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("BND")]
        public static CurrencyEnum Bnd {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("BND.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("BOB")]
        public static CurrencyEnum Bob {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("BOB.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("BOV")]
        public static CurrencyEnum Bov {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("BOV.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("BRL")]
        public static CurrencyEnum Brl {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("BRL.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("BSD")]
        public static CurrencyEnum Bsd {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("BSD.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("BTN")]
        public static CurrencyEnum Btn {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("BTN.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("BWP")]
        public static CurrencyEnum Bwp {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("BWP.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("BYR")]
        public static CurrencyEnum Byr {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("BYR.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("BZD")]
        public static CurrencyEnum Bzd {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("BZD.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("CAD")]
        public static CurrencyEnum Cad {
            // Properties are listed in the alphabetical order of the Java field names, which only
            // aids reading. Each field is resolved by its name in the lookup string, never by its
            // position in this class.
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("CAD.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("CDF")]
        public static CurrencyEnum Cdf {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("CDF.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("CHE")]
        public static CurrencyEnum Che {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("CHE.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("CHF")]
        public static CurrencyEnum Chf {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("CHF.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("CHW")]
        public static CurrencyEnum Chw {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("CHW.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("CLF")]
        public static CurrencyEnum Clf {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("CLF.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("CLP")]
        public static CurrencyEnum Clp {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("CLP.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("CNY")]
        public static CurrencyEnum Cny {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("CNY.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("COP")]
        public static CurrencyEnum Cop {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("COP.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("COU")]
        public static CurrencyEnum Cou {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("COU.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("CRC")]
        public static CurrencyEnum Crc {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("CRC.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("CUC")]
        public static CurrencyEnum Cuc {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("CUC.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("CUP")]
        public static CurrencyEnum Cup {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("CUP.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("CVE")]
        public static CurrencyEnum Cve {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("CVE.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("CZK")]
        public static CurrencyEnum Czk {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("CZK.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("DJF")]
        public static CurrencyEnum Djf {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("DJF.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("DKK")]
        public static CurrencyEnum Dkk {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("DKK.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("DOP")]
        public static CurrencyEnum Dop {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("DOP.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("DZD")]
        public static CurrencyEnum Dzd {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("DZD.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("EGP")]
        public static CurrencyEnum Egp {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("EGP.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("ERN")]
        public static CurrencyEnum Ern {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("ERN.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("ETB")]
        public static CurrencyEnum Etb {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("ETB.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("EUR")]
        public static CurrencyEnum Eur {
            // Worked example: the key
            // EUR.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum; splits into the field
            // name EUR and a signature naming this same class. The field type therefore matches
            // the property's CurrencyEnum return type and the GetObject<CurrencyEnum> wrap.
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("EUR.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("FJD")]
        public static CurrencyEnum Fjd {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("FJD.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("FKP")]
        public static CurrencyEnum Fkp {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("FKP.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("GBP")]
        public static CurrencyEnum Gbp {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("GBP.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("GEL")]
        public static CurrencyEnum Gel {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("GEL.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("GHS")]
        public static CurrencyEnum Ghs {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("GHS.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("GIP")]
        public static CurrencyEnum Gip {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("GIP.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("GMD")]
        public static CurrencyEnum Gmd {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("GMD.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("GNF")]
        public static CurrencyEnum Gnf {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("GNF.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("GTQ")]
        public static CurrencyEnum Gtq {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("GTQ.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("GYD")]
        public static CurrencyEnum Gyd {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("GYD.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("HKD")]
        public static CurrencyEnum Hkd {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("HKD.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("HNL")]
        public static CurrencyEnum Hnl {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("HNL.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("HRK")]
        public static CurrencyEnum Hrk {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("HRK.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("HTG")]
        public static CurrencyEnum Htg {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("HTG.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("HUF")]
        public static CurrencyEnum Huf {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("HUF.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("IDR")]
        public static CurrencyEnum Idr {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("IDR.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("ILS")]
        public static CurrencyEnum Ils {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("ILS.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("INR")]
        public static CurrencyEnum Inr {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("INR.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("IQD")]
        public static CurrencyEnum Iqd {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("IQD.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("IRR")]
        public static CurrencyEnum Irr {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("IRR.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("ISK")]
        public static CurrencyEnum Isk {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("ISK.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("JMD")]
        public static CurrencyEnum Jmd {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("JMD.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("JOD")]
        public static CurrencyEnum Jod {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("JOD.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("JPY")]
        public static CurrencyEnum Jpy {
            // Two reads of this property wrap the same Java constant. Compare currencies with
            // Equals or by Key rather than relying on reference identity of the managed wrappers,
            // which this getter does not promise.
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("JPY.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("KES")]
        public static CurrencyEnum Kes {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("KES.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("KGS")]
        public static CurrencyEnum Kgs {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("KGS.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("KHR")]
        public static CurrencyEnum Khr {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("KHR.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("KMF")]
        public static CurrencyEnum Kmf {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("KMF.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("KPW")]
        public static CurrencyEnum Kpw {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("KPW.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("KRW")]
        public static CurrencyEnum Krw {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("KRW.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("KWD")]
        public static CurrencyEnum Kwd {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("KWD.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("KYD")]
        public static CurrencyEnum Kyd {
            // To expose a new Java constant, add a property in the same shape: a Register with the
            // Java field name and a getter whose lookup string starts with that name. Without such
            // a property, a constant is still reachable through ValueOf, Values or Find.
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("KYD.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("KZT")]
        public static CurrencyEnum Kzt {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("KZT.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("LAK")]
        public static CurrencyEnum Lak {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("LAK.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("LBP")]
        public static CurrencyEnum Lbp {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("LBP.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("LKR")]
        public static CurrencyEnum Lkr {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("LKR.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("LRD")]
        public static CurrencyEnum Lrd {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("LRD.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("LSL")]
        public static CurrencyEnum Lsl {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("LSL.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("LTL")]
        public static CurrencyEnum Ltl {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("LTL.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("LVL")]
        public static CurrencyEnum Lvl {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("LVL.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("LYD")]
        public static CurrencyEnum Lyd {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("LYD.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("MAD")]
        public static CurrencyEnum Mad {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("MAD.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("MDL")]
        public static CurrencyEnum Mdl {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("MDL.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("MGA")]
        public static CurrencyEnum Mga {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("MGA.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("MKD")]
        public static CurrencyEnum Mkd {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("MKD.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("MMK")]
        public static CurrencyEnum Mmk {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("MMK.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("MNT")]
        public static CurrencyEnum Mnt {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("MNT.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("MOP")]
        public static CurrencyEnum Mop {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("MOP.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("MRO")]
        public static CurrencyEnum Mro {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("MRO.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("MUR")]
        public static CurrencyEnum Mur {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("MUR.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("MVR")]
        public static CurrencyEnum Mvr {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("MVR.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("MWK")]
        public static CurrencyEnum Mwk {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("MWK.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("MXN")]
        public static CurrencyEnum Mxn {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("MXN.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("MXV")]
        public static CurrencyEnum Mxv {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("MXV.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("MYR")]
        public static CurrencyEnum Myr {
            // The getters differ only in the field name before the dot. The type signature after
            // it is the same for all of them because each field holds a CurrencyEnum.
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("MYR.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("MZN")]
        public static CurrencyEnum Mzn {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("MZN.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("NAD")]
        public static CurrencyEnum Nad {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("NAD.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("NGN")]
        public static CurrencyEnum Ngn {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("NGN.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("NIO")]
        public static CurrencyEnum Nio {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("NIO.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("NOK")]
        public static CurrencyEnum Nok {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("NOK.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("NPR")]
        public static CurrencyEnum Npr {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("NPR.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("NZD")]
        public static CurrencyEnum Nzd {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("NZD.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("OMR")]
        public static CurrencyEnum Omr {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("OMR.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("PAB")]
        public static CurrencyEnum Pab {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("PAB.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("PEN")]
        public static CurrencyEnum Pen {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("PEN.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("PGK")]
        public static CurrencyEnum Pgk {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("PGK.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("PHP")]
        public static CurrencyEnum Php {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("PHP.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("PKR")]
        public static CurrencyEnum Pkr {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("PKR.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("PLN")]
        public static CurrencyEnum Pln {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("PLN.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("PYG")]
        public static CurrencyEnum Pyg {
            // The getter returns only a wrapper. Values such as Code or ISOCodeNumeric are fetched
            // by further JNI calls on that wrapper when read, not stored by this property.
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("PYG.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("QAR")]
        public static CurrencyEnum Qar {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("QAR.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("RON")]
        public static CurrencyEnum Ron {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("RON.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("RSD")]
        public static CurrencyEnum Rsd {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("RSD.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("RUB")]
        public static CurrencyEnum Rub {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("RUB.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("RWF")]
        public static CurrencyEnum Rwf {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("RWF.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("SAR")]
        public static CurrencyEnum Sar {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("SAR.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("SBD")]
        public static CurrencyEnum Sbd {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("SBD.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("SCR")]
        public static CurrencyEnum Scr {
            // A constant fetched here can be passed straight back into Find as defaultCurrency.
            // Find sends its Handle, which is the reference this getter wrapped.
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("SCR.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("SDG")]
        public static CurrencyEnum Sdg {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("SDG.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("SEK")]
        public static CurrencyEnum Sek {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("SEK.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("SGD")]
        public static CurrencyEnum Sgd {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("SGD.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("SHP")]
        public static CurrencyEnum Shp {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("SHP.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("SLL")]
        public static CurrencyEnum Sll {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("SLL.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("SOS")]
        public static CurrencyEnum Sos {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("SOS.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("SRD")]
        public static CurrencyEnum Srd {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("SRD.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("SSP")]
        public static CurrencyEnum Ssp {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("SSP.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("STD")]
        public static CurrencyEnum Std {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("STD.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("SYP")]
        public static CurrencyEnum Syp {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("SYP.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("SZL")]
        public static CurrencyEnum Szl {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("SZL.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("THB")]
        public static CurrencyEnum Thb {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("THB.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("TJS")]
        public static CurrencyEnum Tjs {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("TJS.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("TMT")]
        public static CurrencyEnum Tmt {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("TMT.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("TND")]
        public static CurrencyEnum Tnd {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("TND.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("TOP")]
        public static CurrencyEnum Top {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("TOP.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("TRY")]
        public static CurrencyEnum Try {
            // The property is named Try. Only the lowercase try is a C# keyword, so the name needs
            // no escaping.
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("TRY.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("TTD")]
        public static CurrencyEnum Ttd {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("TTD.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("TWD")]
        public static CurrencyEnum Twd {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("TWD.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("TZS")]
        public static CurrencyEnum Tzs {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("TZS.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("UAH")]
        public static CurrencyEnum Uah {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("UAH.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("UGX")]
        public static CurrencyEnum Ugx {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("UGX.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("USD")]
        public static CurrencyEnum Usd {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("USD.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("USN")]
        public static CurrencyEnum Usn {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("USN.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("USS")]
        public static CurrencyEnum Uss {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("USS.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("UYI")]
        public static CurrencyEnum Uyi {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("UYI.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("UYU")]
        public static CurrencyEnum Uyu {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("UYU.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("UZS")]
        public static CurrencyEnum Uzs {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("UZS.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("VEF")]
        public static CurrencyEnum Vef {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("VEF.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("VND")]
        public static CurrencyEnum Vnd {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("VND.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("VUV")]
        public static CurrencyEnum Vuv {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("VUV.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("WST")]
        public static CurrencyEnum Wst {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("WST.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("XAF")]
        public static CurrencyEnum Xaf {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("XAF.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("XAG")]
        public static CurrencyEnum Xag {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("XAG.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("XAU")]
        public static CurrencyEnum Xau {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("XAU.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("XBA")]
        public static CurrencyEnum Xba {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("XBA.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("XBB")]
        public static CurrencyEnum Xbb {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("XBB.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("XBC")]
        public static CurrencyEnum Xbc {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("XBC.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("XBD")]
        public static CurrencyEnum Xbd {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("XBD.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("XCD")]
        public static CurrencyEnum Xcd {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("XCD.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("XDR")]
        public static CurrencyEnum Xdr {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("XDR.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("XFU")]
        public static CurrencyEnum Xfu {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("XFU.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("XOF")]
        public static CurrencyEnum Xof {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("XOF.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("XPD")]
        public static CurrencyEnum Xpd {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("XPD.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("XPF")]
        public static CurrencyEnum Xpf {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("XPF.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("XPT")]
        public static CurrencyEnum Xpt {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("XPT.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("XTS")]
        public static CurrencyEnum Xts {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("XTS.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("XXX")]
        public static CurrencyEnum Xxx {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("XXX.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("YER")]
        public static CurrencyEnum Yer {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("YER.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("ZAR")]
        public static CurrencyEnum Zar {
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("ZAR.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register ("ZMK")]
        public static CurrencyEnum Zmk {
            // This is the last constant getter. The _members table it uses is declared after all
            // the getters, but as a static field initializer it is still set during type
            // initialization, before the first getter reads it.
            get { return Java.Lang.Object.GetObject<CurrencyEnum> (_members.StaticFields.GetObjectValue ("ZMK.Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// One table serves the whole class: it looks up fields and methods on the Java class named
        /// here, and every getter and method in this type routes through it. The typeof argument
        /// links the table to the managed type later reported by ThresholdType.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/melrelor/emvnfccard/model/enums/CurrencyEnum", typeof (CurrencyEnum));

        /// <summary>
        /// Raw JNI handle of the Java class, read from the table's peer type. It is internal, so it
        /// is visible only inside this assembly. The handle belongs to the table, so callers must
        /// not delete it.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Returns the shared table so that members inherited from Java.Lang.Object resolve their
        /// ids against this Java class. It is hidden from the debugger and the editor because it is
        /// runtime plumbing, not API.
        /// </summary>
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Class handle that the binding base class compares with an instance's Java class. It must
        /// name the same class as the table, which holds because it reads the same PeerReference as
        /// class_ref.
        /// </summary>
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Managed type paired with the threshold class. It comes from the table's ManagedPeerType,
        /// which is the typeof(CurrencyEnum) given when _members was built.
        /// </summary>
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wrapping constructor used when a Java reference becomes a managed CurrencyEnum, as in
        /// the GetObject calls above. The transfer value says whether the new wrapper takes
        /// ownership of javaReference. The constructor only calls the base and is internal, so
        /// outside code cannot build a constant that the Java enum does not already hold.
        /// </summary>
        internal CurrencyEnum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        public unsafe string Code {
            // Register names the Java getter and its signature. The empty third argument gives no
            // connector, so Java code cannot call back into managed code through this getter.
            [Register ("getCode", "()Ljava/lang/String;", "")]
            get {
                // The id joins the Java method name and its JNI signature: no arguments, returning
                // java.lang.String. The table looks the method up by this exact string, so it must
                // match the Java declaration character for character.
                const string __id = "getCode.()Ljava/lang/String;";
                // InvokeAbstractObjectMethod dispatches the call virtually on this instance. Null
                // stands for the empty argument list, and the result is a local reference to the
                // Java string.
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
                // GetString copies the Java characters into a managed string. Because of
                // TransferLocalRef it also releases the local reference, so no reference builds up
                // per call.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe string ISOCodeAlpha {
            [Register ("getISOCodeAlpha", "()Ljava/lang/String;", "")]
            get {
                // Same call pattern as Code, but it invokes getISOCodeAlpha. The two are separate
                // Java methods, and this binding does not assume they return the same text.
                const string __id = "getISOCodeAlpha.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe int ISOCodeNumeric {
            [Register ("getISOCodeNumeric", "()I", "")]
            get {
                const string __id = "getISOCodeNumeric.()I";
                // The int result is returned as the Java method gives it, with no range check or
                // conversion on the managed side.
                return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
            }
        }

        /// <summary>
        /// Forwards to the Java getKey method. The value is fetched from Java on every read and is
        /// not cached in this class.
        /// </summary>
        public unsafe int Key {
            [Register ("getKey", "()I", "")]
            get {
                const string __id = "getKey.()I";
                return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
            }
        }

        public unsafe string Name {
            [Register ("getName", "()Ljava/lang/String;", "")]
            get {
                // getName is a method of this enum in its own right, separate from the constant
                // name that ValueOf matches. This binding does not relate the two.
                const string __id = "getName.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Static lookup by country: the Java find method receives the country constant, and its
        /// CurrencyEnum result is wrapped. What comes back for a country without a match is decided
        /// on the Java side.
        /// </summary>
        [Register ("find", "(Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;)Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;", "")]
        public static unsafe CurrencyEnum Find (CountryCodeEnum pCountryCodeEnum)
        {
            const string __id = "find.(Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;)Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;";
            try {
                // stackalloc places the single argument slot on the stack, so no managed
                // allocation is made. The slot is valid only inside this method, which is all the
                // call needs.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null country is sent as IntPtr.Zero, which JNI treats as Java null. Otherwise
                // the cast to Java.Lang.Object reaches the Handle of the wrapped country constant.
                __args [0] = new JniArgumentValue ((pCountryCodeEnum == null) ? IntPtr.Zero : ((Java.Lang.Object) pCountryCodeEnum).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                // The returned local reference is handed to GetObject, which wraps it as a
                // CurrencyEnum and takes over releasing it.
                return Java.Lang.Object.GetObject<CurrencyEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // KeepAlive holds the managed wrapper until the JNI call has returned, so the
                // collector cannot finalize it and release the handle in args[0] while Java is
                // still reading it. Being in finally, it also covers a call that throws.
                GC.KeepAlive (pCountryCodeEnum);
            }
        }

        /// <summary>
        /// Two-argument form of find that also passes a fallback currency to Java. How the fallback
        /// is used is decided by the Java method, not here.
        /// </summary>
        [Register ("find", "(Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;)Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;", "")]
        public static unsafe CurrencyEnum Find (CountryCodeEnum CountryCodeEnum, CurrencyEnum defaultCurrency)
        {
            const string __id = "find.(Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;)Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // The parameter has the same name as the CountryCodeEnum type. The cast to object
                // makes the null test a plain reference comparison on the parameter.
                __args [0] = new JniArgumentValue (((object) CountryCodeEnum == null) ? IntPtr.Zero : ((Java.Lang.Object) CountryCodeEnum).Handle);
                // Argument order must follow the JNI signature in the id: country first, then
                // default currency. Swapping the slots would hand Java objects of the wrong class.
                __args [1] = new JniArgumentValue ((defaultCurrency == null) ? IntPtr.Zero : defaultCurrency.Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                return Java.Lang.Object.GetObject<CurrencyEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Both managed arguments are kept alive until after the call, for the same reason
                // as in the one-argument Find. The returned currency is a fresh wrapper and needs
                // no keep-alive.
                GC.KeepAlive (CountryCodeEnum);
                GC.KeepAlive (defaultCurrency);
            }
        }

        [Register ("find", "(Ljava/lang/String;)Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;", "")]
        public static unsafe CurrencyEnum Find (string code)
        {
            const string __id = "find.(Ljava/lang/String;)Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;";
            // NewString creates a Java string holding the code. This method owns that local
            // reference, which is why it is deleted in finally rather than transferred.
            IntPtr native_code = JNIEnv.NewString (code);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_code);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                return Java.Lang.Object.GetObject<CurrencyEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Deleting the argument string in finally frees the local reference even when the
                // Java call throws. Without it, repeated lookups could fill the JNI local
                // reference table.
                JNIEnv.DeleteLocalRef (native_code);
            }
        }

        /// <summary>
        /// Passes the amount as a JNI long (signature J) to this currency's Java format method and
        /// returns its text. For example, Usd.Format(1234) sends 1234 unchanged, and any scaling or
        /// rounding of it happens in Java.
        /// </summary>
        [Register ("format", "(J)Ljava/lang/String;", "")]
        public unsafe string Format (long amount)
        {
            const string __id = "format.(J)Ljava/lang/String;";
            // No try/finally is needed here because a long is passed by value and no reference is
            // created before the call, so nothing has to be released if the call fails.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (amount);
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
            return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("getCountries", "()[Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;", "")]
        public unsafe CountryCodeEnum[] GetCountries ()
        {
            const string __id = "getCountries.()[Lcom/github/melrelor/emvnfccard/model/enums/CountryCodeEnum;";
            // Calls the Java getCountries method on this constant. The result is a local reference
            // to a Java array of country constants.
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
            // GetArray reads the Java array, wraps each element as CountryCodeEnum as the typeof
            // argument asks, and releases the array reference because of TransferLocalRef. Each
            // call therefore builds a new managed array.
            return (CountryCodeEnum[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (CountryCodeEnum));
        }

        /// <summary>
        /// Calls the Java enum's valueOf, which matches the exact Java constant name, such as the
        /// AED field registered above. Names are case-sensitive, so ValueOf("Aed") does not match
        /// even though the managed property is named Aed. Java's valueOf throws for an unknown name
        /// instead of returning null.
        /// </summary>
        [Register ("valueOf", "(Ljava/lang/String;)Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;", "")]
        public static unsafe CurrencyEnum ValueOf (string name)
        {
            const string __id = "valueOf.(Ljava/lang/String;)Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;";
            // The name string follows the same own-and-delete pattern as in Find(string): it is
            // created here and deleted in finally whatever the outcome of the call.
            IntPtr native_name = JNIEnv.NewString (name);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_name);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                // On success the wrapper refers to the same Java constant that the matching static
                // property reads, so the two compare equal.
                return Java.Lang.Object.GetObject<CurrencyEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_name);
            }
        }

        /// <summary>
        /// Java's values returns the constants in their Java declaration order, which also fixes
        /// their ordinals. Nothing here guarantees that this order matches the order of the
        /// properties above.
        /// </summary>
        [Register ("values", "()[Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;", "")]
        public static unsafe CurrencyEnum[] Values ()
        {
            const string __id = "values.()[Lcom/github/melrelor/emvnfccard/model/enums/CurrencyEnum;";
            // There are no arguments, so null is passed in place of an argument array, as in the
            // instance getters.
            var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
            // Java's values returns a new array on each call, and GetArray copies it into a new
            // managed array. Callers may change the returned array without affecting later calls.
            return (CurrencyEnum[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (CurrencyEnum));
        }
    }
}

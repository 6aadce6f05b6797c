// Stands in for the EMV card-reading library for Android behind 006's Java binding
// (com.github.melrelor.emvnfccard): that library is Java and there is no Java VM here. This
// supplies the library's types its binding lacks and, as JavaCode, the Java side of the parser and
// of the card, so the binding's own classes run: the parser reads a card held to the device's NFC
// through the provider the app hands it, and answers with the card's own number and expiry. It
// builds with the app, beside 006 (TelleTix.csproj).
using System;
using System.Collections.Generic;
using Android.Runtime;
using Com.Github.Melrelor.Emvnfccard.Model;
using Java.Interop;

namespace Com.Github.Melrelor.Emvnfccard.Model
{
	/// <summary>The base of the library's data classes (EmvCard, Service, AbstractByteBean).</summary>
	[Register("com/github/melrelor/emvnfccard/model/AbstractData", DoNotGenerateAcw = true)]
	public abstract class AbstractData : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers("com/github/melrelor/emvnfccard/model/AbstractData", typeof(AbstractData));
		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;
		protected AbstractData(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}

	[Register("com/github/melrelor/emvnfccard/model/Afl", DoNotGenerateAcw = true)]
	public class Afl : Java.Lang.Object { }

	/// <summary>
	/// The card's bean: its getters give back what its setters were given (null before), as
	/// EmvParserCode fills it.
	/// </summary>
	[JavaCode("com/github/melrelor/emvnfccard/model/EmvCard")]
	sealed class EmvCardCode : JavaCode
	{
		readonly Dictionary<string, object> _fields = new Dictionary<string, object>();

		protected override object Call(string method, object[] args)
		{
			if (method.StartsWith("set"))
			{
				_fields[method.Substring(3)] = args[0];
				return null;
			}
			return _fields.TryGetValue(method.Substring(3), out var value) ? value : null;
		}
	}
}

namespace Com.Github.Melrelor.Emvnfccard.Model.Enums
{
	[Register("com/github/melrelor/emvnfccard/model/enums/TransactionTypeEnum", DoNotGenerateAcw = true)]
	public sealed class TransactionTypeEnum : Java.Lang.Enum
	{
		TransactionTypeEnum(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}

	[Register("com/github/melrelor/emvnfccard/model/enums/ServiceCode1Enum", DoNotGenerateAcw = true)]
	public sealed class ServiceCode1Enum : Java.Lang.Enum
	{
		ServiceCode1Enum(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}

	[Register("com/github/melrelor/emvnfccard/model/enums/ServiceCode2Enum", DoNotGenerateAcw = true)]
	public sealed class ServiceCode2Enum : Java.Lang.Enum
	{
		ServiceCode2Enum(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}

	[Register("com/github/melrelor/emvnfccard/model/enums/ServiceCode3Enum", DoNotGenerateAcw = true)]
	public sealed class ServiceCode3Enum : Java.Lang.Enum
	{
		ServiceCode3Enum(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}
}

namespace Com.Github.Melrelor.Emvnfccard.Iso7816emv
{
	[Register("com/github/melrelor/emvnfccard/iso7816emv/TagAndLength", DoNotGenerateAcw = true)]
	public class TagAndLength : Java.Lang.Object { }
}

namespace Com.Github.Melrelor.Emvnfccard.Parser
{
	/// <summary>
	/// The parser: it keeps the provider it is made with, and reading a card asks the card through
	/// it for its first record (READ RECORD 1 of SFI 1) and takes the number and the expiry (MM/YY)
	/// from the record's track 2 equivalent data (tag 57: the number's digits, separator D, YYMM).
	/// An answer without that record reads no card (null).
	/// </summary>
	[JavaCode("com/github/melrelor/emvnfccard/parser/EmvParser")]
	sealed class EmvParserCode : JavaCode
	{
		IProvider _provider;

		protected override void Construct(object[] args) => _provider = (IProvider)args[0];

		protected override object Call(string method, object[] args)
			=> method == "readEmvCard" ? ReadEmvCard() : throw new NotSupportedException(method + " is not in the EMV stand-in");

		EmvCard ReadEmvCard()
		{
			var answer = _provider.Transceive(new byte[] { 0x00, 0xB2, 0x01, 0x0C, 0x00 });
			if (answer == null || answer.Length < 6 || answer[0] != 0x70 || answer[2] != 0x57
			    || answer[answer.Length - 2] != 0x90 || answer[answer.Length - 1] != 0x00)
				return null;
			var track2 = BitConverter.ToString(answer, 4, answer[3]).Replace("-", "");
			var separator = track2.IndexOf('D');
			if (separator < 0 || track2.Length < separator + 5)
				return null;
			return new EmvCard
			{
				CardNumber = track2.Substring(0, separator),
				ExpireDate = track2.Substring(separator + 3, 2) + "/" + track2.Substring(separator + 1, 2)
			};
		}
	}
}

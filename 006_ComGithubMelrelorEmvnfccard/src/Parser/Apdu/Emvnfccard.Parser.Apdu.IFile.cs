/*
 * Binds a Java interface whose single method parses raw bytes together with a list of TagAndLength
 * entries, dispatched through IFileInvoker.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Melrelor.Emvnfccard.Parser.Apdu
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.github.melrelor.emvnfccard.parser.apdu']/interface[@name='IFile']"
	[Register ("com/github/melrelor/emvnfccard/parser/apdu/IFile", "", "Com.Github.Melrelor.Emvnfccard.Parser.Apdu.IFileInvoker")]
	public interface IFile : IJavaObject, IDisposable, IJavaPeerable
	{
		/// <summary>
		/// The JNI signature takes a byte array and a java.util.List and ends in V, so parse
		/// returns nothing to the caller.
		/// </summary>
		[Register ("parse", "([BLjava/util/List;)V", "GetParse_arrayBLjava_util_List_Handler:Com.Github.Melrelor.Emvnfccard.Parser.Apdu.IFileInvoker, NfcCardReader")]
		void Parse (byte[] p0, global::System.Collections.Generic.IList<global::Com.Github.Melrelor.Emvnfccard.Iso7816emv.TagAndLength> p1);
	}
}

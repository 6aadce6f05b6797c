/*
 * Binds a Java interface with one method that sends a byte array and returns reply bytes, reached
 * through IProviderInvoker.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Melrelor.Emvnfccard.Parser
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.github.melrelor.emvnfccard.parser']/interface[@name='IProvider']"
	[Register ("com/github/melrelor/emvnfccard/parser/IProvider", "", "Com.Github.Melrelor.Emvnfccard.Parser.IProviderInvoker")]
	public interface IProvider : IJavaObject, IDisposable, IJavaPeerable
	{
		/// <summary>
		/// The signature ([B)[B takes one byte array and returns another.
		/// </summary>
		[Register ("transceive", "([B)[B", "GetTransceive_arrayBHandler:Com.Github.Melrelor.Emvnfccard.Parser.IProviderInvoker, NfcCardReader")]
		byte[] Transceive (byte[] p0);
	}
}

/*
 * Binds a Java interface with a single int getter, so managed code can read its key through the
 * IKeyEnumInvoker peer named in the Register attribute.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Melrelor.Emvnfccard.Model.Enums
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/interface[@name='IKeyEnum']"
	[Register ("com/github/melrelor/emvnfccard/model/enums/IKeyEnum", "", "Com.Github.Melrelor.Emvnfccard.Model.Enums.IKeyEnumInvoker")]
	public interface IKeyEnum : IJavaObject, IDisposable, IJavaPeerable
	{
		/// <summary>
		/// Backed by Java getKey with signature ()I, which returns a 32-bit int.
		/// </summary>
		int Key {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.melrelor.emvnfccard.model.enums']/interface[@name='IKeyEnum']/method[@name='getKey' and count(parameter)=0]"
			[Register ("getKey", "()I", "GetGetKeyHandler:Com.Github.Melrelor.Emvnfccard.Model.Enums.IKeyEnumInvoker, NfcCardReader")]
			get;
		}
	}
}

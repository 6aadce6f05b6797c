/*
 * Declares a managed interface for a Java tag interface, with read-only properties and two
 * methods. Each one is bound to a Java method by its Register attribute. Each attribute gives the
 * Java method name, its JNI signature and a connector naming a handler on ITagInvoker in the
 * NfcCardReader assembly. Calls on a managed reference therefore reach the Java object through
 * that invoker. Java getters prefixed get or is surface as properties, while getTagBytes and
 * getTagClass remain methods.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Java.Interop;
using Com.Github.Melrelor.Emvnfccard.Iso7816emv;
using Com.Github.Melrelor.Emvnfccard.Enums;

namespace Com.Github.Melrelor.Emvnfccard.Iso7816emv
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.github.melrelor.emvnfccard.iso7816emv']/interface[@name='ITag']"
	[Register ("com/github/melrelor/emvnfccard/iso7816emv/ITag", "", "Com.Github.Melrelor.Emvnfccard.Iso7816emv.ITagInvoker")]
	public interface ITag : IJavaObject, IDisposable, IJavaPeerable
	{

		/// <summary>
		/// Backed by Java getDescription, whose signature ()Ljava/lang/String; returns a Java
		/// string that surfaces here as a managed string.
		/// </summary>
		string Description {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.melrelor.emvnfccard.iso7816emv']/interface[@name='ITag']/method[@name='getDescription' and count(parameter)=0]"
			[Register ("getDescription", "()Ljava/lang/String;", "GetGetDescriptionHandler:Com.Github.Melrelor.Emvnfccard.Iso7816emv.ITagInvoker, NfcCardReader")]
			get;
		}

		/// <summary>
		/// Backed by isConstructed; Z in the signature ()Z is the JNI code for a Java boolean, so
		/// the is-prefixed getter becomes a bool property.
		/// </summary>
		bool IsConstructed {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.melrelor.emvnfccard.iso7816emv']/interface[@name='ITag']/method[@name='isConstructed' and count(parameter)=0]"
			[Register ("isConstructed", "()Z", "GetIsConstructedHandler:Com.Github.Melrelor.Emvnfccard.Iso7816emv.ITagInvoker, NfcCardReader")]
			get;
		}

		/// <summary>
		/// Backed by Java getName, which returns a Java string.
		/// </summary>
		string Name {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.melrelor.emvnfccard.iso7816emv']/interface[@name='ITag']/method[@name='getName' and count(parameter)=0]"
			[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler:Com.Github.Melrelor.Emvnfccard.Iso7816emv.ITagInvoker, NfcCardReader")]
			get;
		}

		int NumTagBytes {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.melrelor.emvnfccard.iso7816emv']/interface[@name='ITag']/method[@name='getNumTagBytes' and count(parameter)=0]"
			[Register ("getNumTagBytes", "()I", "GetGetNumTagBytesHandler:Com.Github.Melrelor.Emvnfccard.Iso7816emv.ITagInvoker, NfcCardReader")]
			get;
		}

		/// <summary>
		/// Backed by getTagValueType, which returns an instance of the Java TagValueTypeEnum class
		/// wrapped as its managed peer.
		/// </summary>
		TagValueTypeEnum TagValueType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.melrelor.emvnfccard.iso7816emv']/interface[@name='ITag']/method[@name='getTagValueType' and count(parameter)=0]"
			[Register ("getTagValueType", "()Lcom/github/melrelor/emvnfccard/enums/TagValueTypeEnum;", "GetGetTagValueTypeHandler:Com.Github.Melrelor.Emvnfccard.Iso7816emv.ITagInvoker, NfcCardReader")]
			get;
		}

		/// <summary>
		/// Backed by Java getType, which returns a TagTypeEnum; the managed property name is Type,
		/// not GetType.
		/// </summary>
		TagTypeEnum Type {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.melrelor.emvnfccard.iso7816emv']/interface[@name='ITag']/method[@name='getType' and count(parameter)=0]"
			[Register ("getType", "()Lcom/github/melrelor/emvnfccard/enums/TagTypeEnum;", "GetGetTypeHandler:Com.Github.Melrelor.Emvnfccard.Iso7816emv.ITagInvoker, NfcCardReader")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.melrelor.emvnfccard.iso7816emv']/interface[@name='ITag']/method[@name='getTagBytes' and count(parameter)=0]"
		[Register ("getTagBytes", "()[B", "GetGetTagBytesHandler:Com.Github.Melrelor.Emvnfccard.Iso7816emv.ITagInvoker, NfcCardReader")]
		byte[] GetTagBytes ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.melrelor.emvnfccard.iso7816emv']/interface[@name='ITag']/method[@name='getTagClass' and count(parameter)=0]"
		[Register ("getTagClass", "()Lcom/github/melrelor/emvnfccard/iso7816emv/ITag$Class;", "GetGetTagClassHandler:Com.Github.Melrelor.Emvnfccard.Iso7816emv.ITagInvoker, NfcCardReader")]
		TagClass GetTagClass ();
	}
}

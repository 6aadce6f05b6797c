// Stands in for the Android host: the Java-binding runtime (Android.Runtime, Java.Interop,
// Java.Lang and the other Java packages the parts call). There is no Java VM behind it: a
// Java.Lang.Object is a plain managed object whose Handle is a key in a handle table, and a call
// that would go into Java throws NotSupportedException, unless a library stand-in supplies the
// Java class's code (JavaCode): then the binding's constructors and calls reach that code.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Android.Runtime
{
	public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, DoNotRegister = 16, TransferGlobalRef = 2 }

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute(string name) { Name = name; }
		public RegisterAttribute(string name, string signature, string connector) : this(name) { Signature = signature; Connector = connector; }
		public string Name { get; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
		public int ApiSince { get; set; }
	}

	[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public sealed class GeneratedEnumAttribute : Attribute { }

	/// <summary>The handle table that gives each peer, string and array a handle.</summary>
	public static class JNIEnv
	{
		static readonly ConcurrentDictionary<IntPtr, object> Table = new ConcurrentDictionary<IntPtr, object>();
		static long _next;

		internal static IntPtr Register(object value)
		{
			var h = new IntPtr(Interlocked.Increment(ref _next));
			Table[h] = value;
			return h;
		}

		internal static object Lookup(IntPtr handle) => handle != IntPtr.Zero && Table.TryGetValue(handle, out var v) ? v : null;

		internal static void Forget(IntPtr handle) => Table.TryRemove(handle, out _);

		internal static void Bind(IntPtr handle, object value) => Table[handle] = value;

		static Exception NoVm() => new NotSupportedException("There is no Java VM on this host.");

		public static IntPtr NewString(string text) => text == null ? IntPtr.Zero : Register(text);
		public static string GetString(IntPtr handle, JniHandleOwnership transfer) => Lookup(handle)?.ToString();
		public static IntPtr NewArray<T>(T[] array) => array == null ? IntPtr.Zero : Register(array.Clone());
		public static IntPtr NewArray(Array array, Type elementType = null) => array == null ? IntPtr.Zero : Register(array.Clone());
		public static object GetArray(IntPtr handle, JniHandleOwnership transfer, Type elementType) => (Lookup(handle) as Array)?.Clone();
		public static void CopyArray<T>(T[] src, IntPtr dest) { if (Lookup(dest) is Array a && src != null) Array.Copy(src, a, Math.Min(src.Length, a.Length)); }
		public static void CopyArray<T>(IntPtr src, T[] dest) { if (Lookup(src) is Array a && dest != null) Array.Copy(a, dest, Math.Min(dest.Length, a.Length)); }
		public static void DeleteLocalRef(IntPtr handle) { }
		public static void DeleteGlobalRef(IntPtr handle) { }
		public static IntPtr NewGlobalRef(IntPtr handle) => handle;
		public static IntPtr ToLocalJniHandle(IJavaObject value) => value?.Handle ?? IntPtr.Zero;
		public static IntPtr GetObjectClass(IntPtr handle) => Lookup(handle) is object o ? Register(o.GetType()) : IntPtr.Zero;
		public static string GetClassNameFromInstance(IntPtr handle) => Lookup(handle)?.GetType().FullName;
		public static bool IsInstanceOf(IntPtr handle, IntPtr klass) => Lookup(handle) is object o && Lookup(klass) is Type t && t.IsInstanceOfType(o);
		public static IntPtr GetMethodID(IntPtr klass, string name, string signature) => throw NoVm();
		public static unsafe IntPtr CallObjectMethod(IntPtr handle, IntPtr method, JValue* args) => throw NoVm();
		public static unsafe void CallVoidMethod(IntPtr handle, IntPtr method, JValue* args) => throw NoVm();
	}

	public struct JValue
	{
		readonly long _value;
		public JValue(IntPtr value) { _value = value.ToInt64(); }
		public JValue(int value) { _value = value; }
		public JValue(long value) { _value = value; }
		public JValue(bool value) { _value = value ? 1 : 0; }
	}

	public static class JNINativeWrapper
	{
		public static Delegate CreateDelegate(Delegate dlg) => dlg;
	}

	/// <summary>Peer members of a bound Java class; with no VM there is no class to look into.</summary>
	public class XAPeerMembers : Java.Interop.JniPeerMembers
	{
		public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType) { }
	}

	public class RaiseThrowableEventArgs : EventArgs
	{
		public RaiseThrowableEventArgs(Exception e) { Exception = e; }
		public Exception Exception { get; }
		public bool Handled { get; set; }
	}

	public static class AndroidEnvironment
	{
		public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;

		/// <summary>Hands an exception that escaped a Java callback to the handlers, as the runtime does.</summary>
		public static bool RaiseThrowable(Exception e)
		{
			var args = new RaiseThrowableEventArgs(e);
			UnhandledExceptionRaiser?.Invoke(null, args);
			return args.Handled;
		}
	}

	/// <summary>Resource designer classes call this to fix up library ids; this host has no libraries to merge.</summary>
	public static class ResourceIdManager
	{
		public static void UpdateIdValues() { }
	}

	public class JavaList : Java.Lang.Object, IList
	{
		readonly List<object> _items = new List<object>();
		public JavaList() { }
		public JavaList(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { if (JNIEnv.Lookup(handle) is IEnumerable e) foreach (var o in e) _items.Add(o); }
		public object this[int index] { get => _items[index]; set => _items[index] = value; }
		public bool IsFixedSize => false;
		public bool IsReadOnly => false;
		public int Count => _items.Count;
		public bool IsSynchronized => false;
		public object SyncRoot => _items;
		public int Add(object value) { _items.Add(value); return _items.Count - 1; }
		public void Clear() => _items.Clear();
		public bool Contains(object value) => _items.Contains(value);
		public void CopyTo(Array array, int index) => ((ICollection)_items).CopyTo(array, index);
		public IEnumerator GetEnumerator() => _items.GetEnumerator();
		public int IndexOf(object value) => _items.IndexOf(value);
		public void Insert(int index, object value) => _items.Insert(index, value);
		public void Remove(object value) => _items.Remove(value);
		public void RemoveAt(int index) => _items.RemoveAt(index);
		public static IList FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => new JavaList(handle, transfer);
		public static IntPtr ToLocalJniHandle(IList items) => items == null ? IntPtr.Zero : JNIEnv.Register(items);
	}

	public class JavaList<T> : JavaList, IList<T>
	{
		public JavaList() { }
		public JavaList(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
		public new T this[int index] { get => (T)base[index]; set => base[index] = value; }
		public void Add(T item) => base.Add(item);
		public bool Contains(T item) => base.Contains(item);
		public void CopyTo(T[] array, int arrayIndex) { for (int i = 0; i < Count; i++) array[arrayIndex + i] = this[i]; }
		public int IndexOf(T item) => base.IndexOf(item);
		public void Insert(int index, T item) => base.Insert(index, item);
		public bool Remove(T item) { var had = base.Contains(item); base.Remove(item); return had; }
		IEnumerator<T> IEnumerable<T>.GetEnumerator() { foreach (var o in this) yield return (T)o; }
		public static new IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => new JavaList<T>(handle, transfer);
		public static IntPtr ToLocalJniHandle(IList<T> items) => items == null ? IntPtr.Zero : JNIEnv.Register(items);
	}

	public class JavaCollection<T> : JavaList<T>
	{
		public JavaCollection(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
		public static new ICollection<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => new JavaCollection<T>(handle, transfer);
		public static IntPtr ToLocalJniHandle(ICollection<T> items) => items == null ? IntPtr.Zero : JNIEnv.Register(items);
	}
}

namespace Java.Interop
{
	public interface IJavaPeerable : IDisposable
	{
		JniObjectReference PeerReference { get; }
		JniPeerMembers JniPeerMembers { get; }
	}

	public struct JniObjectReference
	{
		public JniObjectReference(IntPtr handle) { Handle = handle; }
		public IntPtr Handle { get; }
		public bool IsValid => Handle != IntPtr.Zero;
	}

	public struct JniArgumentValue
	{
		readonly long _value;
		public JniArgumentValue(IntPtr value) { _value = value.ToInt64(); }
		public JniArgumentValue(int value) { _value = value; }
		public JniArgumentValue(long value) { _value = value; }
		public JniArgumentValue(bool value) { _value = value ? 1 : 0; }
		public JniArgumentValue(float value) { _value = BitConverter.DoubleToInt64Bits(value); }
		public JniArgumentValue(double value) { _value = BitConverter.DoubleToInt64Bits(value); }
		internal long Value => _value;
	}

	/// <summary>
	/// Names the Java class whose code a library stand-in supplies in managed code; the class's
	/// binding finds it in its own assembly.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class JavaCodeAttribute : Attribute
	{
		public JavaCodeAttribute(string jniPeerTypeName) { JniPeerTypeName = jniPeerTypeName; }
		public string JniPeerTypeName { get; }
	}

	/// <summary>
	/// The Java side of one object of a class a stand-in supplies: made by the binding's
	/// constructor with its arguments, it answers the binding's calls on that object by the Java
	/// method's name. Arguments come as the objects, strings or arrays their handles stand for,
	/// booleans as bool and other numbers as long.
	/// </summary>
	public abstract class JavaCode
	{
		protected internal virtual void Construct(object[] args) { }
		protected internal abstract object Call(string method, object[] args);
	}

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method)]
	public sealed class JavaTypeParametersAttribute : Attribute
	{
		public JavaTypeParametersAttribute(string[] typeParameters) { TypeParameters = typeParameters; }
		public string[] TypeParameters { get; }
	}

	public class JniType
	{
		public JniType(string name) { Name = name; PeerReference = new JniObjectReference(Android.Runtime.JNIEnv.Register(name)); }
		public string Name { get; }
		public JniObjectReference PeerReference { get; }
	}

	public class JniPeerMembers
	{
		public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			JniPeerType = new JniType(jniPeerTypeName);
			InstanceMethods = new JniInstanceMethods(Codes.GetOrAdd(managedPeerType.Assembly, a => a.GetTypes()
				.Where(t => t.GetCustomAttribute<JavaCodeAttribute>() != null)
				.ToDictionary(t => t.GetCustomAttribute<JavaCodeAttribute>().JniPeerTypeName))
				.TryGetValue(jniPeerTypeName, out var code) ? code : null);
			StaticMethods = new JniStaticMethods();
			StaticFields = new JniStaticFields();
			InstanceFields = new JniInstanceFields();
		}

		public string JniPeerTypeName { get; }
		public Type ManagedPeerType { get; }
		public JniType JniPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniStaticFields StaticFields { get; }
		public JniInstanceFields InstanceFields { get; }

		/// <summary>True where a stand-in supplies the class's Java code.</summary>
		internal bool HasCode => InstanceMethods.Code != null;

		internal static Exception NoVm() => new NotSupportedException("There is no Java VM on this host.");

		static readonly ConcurrentDictionary<Assembly, Dictionary<string, Type>> Codes = new ConcurrentDictionary<Assembly, Dictionary<string, Type>>();
		static readonly ConditionalWeakTable<IJavaPeerable, JavaCode> Objects = new ConditionalWeakTable<IJavaPeerable, JavaCode>();

		public sealed unsafe class JniInstanceMethods
		{
			internal JniInstanceMethods(Type code) { Code = code; }
			internal Type Code { get; }

			/// <summary>The arguments of a "(…)" JNI signature, as JavaCode takes them.</summary>
			static object[] Arguments(string signature, JniArgumentValue* parameters)
			{
				var args = new List<object>();
				for (var i = signature.IndexOf('(') + 1; signature[i] != ')'; i++)
				{
					var kind = signature[i];
					while (signature[i] == '[')
						i++;
					if (signature[i] == 'L')
						i = signature.IndexOf(';', i);
					var value = parameters[args.Count].Value;
					args.Add(kind == 'L' || kind == '[' ? Android.Runtime.JNIEnv.Lookup(new IntPtr(value)) : kind == 'Z' ? value != 0 : (object)value);
				}
				return args.ToArray();
			}

			static object Call(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
				=> Objects.TryGetValue(self, out var code)
					? code.Call(encodedMember.Substring(0, encodedMember.IndexOf('.')), Arguments(encodedMember, parameters))
					: throw NoVm();

			public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
				=> Code == null ? throw NoVm() : new JniObjectReference(Android.Runtime.JNIEnv.Register(null));

			public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
			{
				if (Code == null)
					throw NoVm();
				Android.Runtime.JNIEnv.Bind(self.PeerReference.Handle, self);
				var code = (JavaCode)Activator.CreateInstance(Code);
				Objects.Add(self, code);
				code.Construct(Arguments(constructorSignature, parameters));
			}

			public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
				=> new JniObjectReference(Call(encodedMember, self, parameters) switch
				{
					Android.Runtime.IJavaObject o => o.Handle,
					null => IntPtr.Zero,
					var v => Android.Runtime.JNIEnv.Register(v)
				});
			public JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw NoVm();
			public JniObjectReference InvokeNonvirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw NoVm();
			public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call(encodedMember, self, parameters);
			public void InvokeAbstractVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw NoVm();
			public void InvokeNonvirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw NoVm();
			public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw NoVm();
			public bool InvokeAbstractBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw NoVm();
			public bool InvokeNonvirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw NoVm();
			public int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw NoVm();
			public int InvokeAbstractInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw NoVm();
			public int InvokeNonvirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw NoVm();
			public long InvokeVirtualInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw NoVm();
			public long InvokeNonvirtualInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw NoVm();
			public float InvokeVirtualSingleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw NoVm();
			public float InvokeNonvirtualSingleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw NoVm();
			public short InvokeVirtualInt16Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw NoVm();
			public short InvokeNonvirtualInt16Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw NoVm();
		}

		public sealed unsafe class JniStaticMethods
		{
			public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters) => throw NoVm();
			public void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters) => throw NoVm();
			public bool InvokeBooleanMethod(string encodedMember, JniArgumentValue* parameters) => throw NoVm();
			public int InvokeInt32Method(string encodedMember, JniArgumentValue* parameters) => throw NoVm();
		}

		public sealed class JniStaticFields
		{
			public JniObjectReference GetObjectValue(string encodedMember) => throw NoVm();
			public int GetInt32Value(string encodedMember) => throw NoVm();
		}

		public sealed class JniInstanceFields
		{
			public JniObjectReference GetObjectValue(string encodedMember, IJavaPeerable self) => throw NoVm();
		}
	}
}

namespace Java.Lang
{
	using Android.Runtime;
	using Java.Interop;

	[Register("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object : IJavaObject, IJavaPeerable
	{
		IntPtr _handle;

		public Object() { _handle = JNIEnv.Register(this); }

		/// <summary>
		/// A bound class whose Java code a stand-in supplies gets its handle from its constructor's
		/// StartCreateInstance, as on a VM; any other object is registered here.
		/// </summary>
		public Object(IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero || JniPeerMembers?.HasCode != true)
				SetHandle(handle, transfer);
		}

		public IntPtr Handle => _handle;
		public Class Class => Class.FromType(GetType());
		public JniObjectReference PeerReference => new JniObjectReference(_handle);
		public virtual JniPeerMembers JniPeerMembers => null;
		protected virtual IntPtr ThresholdClass => IntPtr.Zero;
		protected virtual Type ThresholdType => GetType();

		protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
		{
			_handle = value == IntPtr.Zero ? JNIEnv.Register(this) : value;
		}

		public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class
			=> JNIEnv.Lookup(handle) is T t ? t : null;

		public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class
			=> GetObject<T>(handle, transfer);

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			JNIEnv.Forget(_handle);
			_handle = IntPtr.Zero;
		}

		public static implicit operator Object(string value) => value == null ? null : new String(value);
		public static implicit operator Object(int value) => new Integer(value);
		public static implicit operator Object(bool value) => new Boolean(value);
	}

	public sealed class Boolean : Object
	{
		public Boolean(bool value) { Value = value; }
		public bool Value { get; }
	}

	public sealed class String : Object, ICharSequence
	{
		readonly string _value;
		public String(string value) { _value = value; }
		public int Length() => _value.Length;
		public char CharAt(int index) => _value[index];
		public override string ToString() => _value;
		public IEnumerator<char> GetEnumerator() => _value.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	public interface ICharSequence : IJavaObject, IEnumerable<char>
	{
		int Length();
		char CharAt(int index);
	}

	public abstract class Enum : Object
	{
		protected Enum(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
	}

	public abstract class Number : Object
	{
		protected Number() { }
		protected Number(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
		public abstract int IntValue();
	}

	public sealed class Integer : Number
	{
		public Integer(int value) { Value = value; }
		public int Value { get; }
		public override int IntValue() => Value;
	}

	public sealed class Float : Number
	{
		public Float(float value) { Value = value; }
		public float Value { get; }
		public override int IntValue() => (int)Value;
	}

	public sealed class Class : Object
	{
		Class(System.Type type) { Type = type; }
		public System.Type Type { get; }
		public string Name => Type.FullName;
		public static Class FromType(System.Type type) => new Class(type);
	}

	public class Throwable : System.Exception, IJavaObject
	{
		readonly IntPtr _handle;
		public Throwable() { _handle = JNIEnv.Register(this); }
		public Throwable(string message) : base(message) { _handle = JNIEnv.Register(this); }
		public IntPtr Handle => _handle;
		public void Dispose() => JNIEnv.Forget(_handle);
	}

	public class Exception : Throwable
	{
		public Exception() { }
		public Exception(string message) : base(message) { }
	}

	public interface IRunnable : IJavaObject
	{
		void Run();
	}

	public sealed class Runnable : Object, IRunnable
	{
		readonly Action _action;
		public Runnable(Action handler) { _action = handler; }
		public void Run() => _action();
	}

	public sealed class Runtime : Object
	{
		static readonly Runtime Current = new Runtime();
		public static Runtime GetRuntime() => Current;
		/// <summary>No heap limit is set, which Java reports as the largest long.</summary>
		public long MaxMemory() => long.MaxValue;
		public long TotalMemory() => Math.Max(System.Environment.WorkingSet, GC.GetTotalMemory(false));
		public long FreeMemory() => TotalMemory() - GC.GetTotalMemory(false);
		public void Gc() => GC.Collect();
	}
}

/*
 * Treats a Java-bound object whose native handle is zero as disposed. IsAlive also returns false
 * for null, while IsDisposed expects a non-null object.
 */
using Android.Runtime;
using Java.Lang;

namespace App.Droid.Extensions;

public static class JavaObjectExtensions
{
    public static bool IsDisposed(this Object obj) { return obj.Handle==System.IntPtr.Zero; }

    public static bool IsDisposed(this IJavaObject obj) { return obj.Handle==System.IntPtr.Zero; }

    public static bool IsAlive(this Object obj) {
        if( obj==null ) { return false; }
        return !obj.IsDisposed();
    }

    public static bool IsAlive(this IJavaObject obj) {
        if( obj==null ) { return false; }
        return !obj.IsDisposed();
    }
}

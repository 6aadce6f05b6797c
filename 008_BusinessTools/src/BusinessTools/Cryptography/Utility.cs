/*
 * Resizes an array through a ref parameter, and throws on a negative size.
 */
#region

using System;

#endregion

namespace BusinessTools.Cryptography
{
    public static class Utility
    {
        public static void Resize<T>(ref T[] array, Int32 newSize)
        {
            if (newSize < 0)
            {
                throw new ArgumentOutOfRangeException("newSize");
            }
            T[] oldArray = array;

            if (oldArray == null)
            {
                array = new T[newSize];
            }
            else if (oldArray.Length != newSize)
            {
                T[] newArray = new T[newSize];
                // Copies the shorter of the two lengths, so shrinking drops the high elements and
                // growing pads with default values.
                Array.Copy(oldArray, 0, newArray, 0, (oldArray.Length > newSize) ? newSize : oldArray.Length);
                array = newArray;
            }
        }
    }
}

#region

using System;
using System.Diagnostics;

#endregion

namespace BusinessTools.Cryptography.Internal
{
    /// <summary>
    /// Unsigned big integers stored as word arrays, least significant word at index 0. High zero
    /// words are allowed and ignored.
    /// </summary>
    [DebuggerNonUserCode]
    static class Algebra
    {
        /// <summary>
        /// Word count left after dropping high zero words. Empty or all-zero input gives 0.
        /// </summary>
        public static int Significance(uint[] value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            int num = value.Length;
            while (num > 0 && value[num - 1] == 0)
            {
                num--;
            }
            return num;
        }

        public static int Significance(ushort[] value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            int num = value.Length;
            while (num > 0 && value[num - 1] == 0)
            {
                num--;
            }
            return num;
        }

        public static int Significance(byte[] value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            int num = value.Length;
            while (num > 0 && value[num - 1] == 0)
            {
                num--;
            }
            return num;
        }

        /// <summary>
        /// Trims high zero words, so a zero value becomes an empty array.
        /// </summary>
        public static void Normalize(ref uint[] value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            int num = Significance(value);
            if (value.Length != num)
            {
                Utility.Resize(ref value, num);
            }
        }

        public static void Normalize(ref ushort[] value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            int num = Significance(value);
            if (value.Length != num)
            {
                Utility.Resize(ref value, num);
            }
        }

        /// <summary>
        /// Bit length of the value. Example: {0, 5} has top word 5, which has 3 bits, so the result
        /// is 32 + 3 = 35.
        /// </summary>
        public static int GetBitsCount(uint[] value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            if (value.Length == 0)
            {
                return 0;
            }
            int num = Significance(value);
            if (num == 0)
            {
                return 0;
            }
            int num2 = 0;
            for (uint num3 = value[num - 1]; num3 > 0u; num3 >>= 1)
            {
                num2++;
            }
            return (num - 1) * 32 + num2;
        }

        /// <summary>
        /// Returns -1, 0 or 1. Arrays that differ only in high zero words compare equal.
        /// </summary>
        public static int Compare(uint[] lhs, uint[] rhs)
        {
            if (lhs == null)
            {
                throw new ArgumentNullException("lhs");
            }
            if (rhs == null)
            {
                throw new ArgumentNullException("rhs");
            }
            int num = Significance(lhs);
            int num2 = Significance(rhs);
            if (num > num2)
            {
                return 1;
            }
            if (num < num2)
            {
                return -1;
            }
            for (int num3 = num - 1; num3 >= 0; num3--)
            {
                if (lhs[num3] > rhs[num3])
                {
                    return 1;
                }
                if (lhs[num3] < rhs[num3])
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// In-place lhs -= rhs; lhs keeps its length. If rhs is greater than lhs it throws, and lhs
        /// is already partly overwritten.
        /// </summary>
        public static void Sub(ref uint[] lhs, uint[] rhs)
        {
            if (lhs == null)
            {
                throw new ArgumentNullException("lhs");
            }
            if (rhs == null)
            {
                throw new ArgumentNullException("rhs");
            }
            int num = Significance(lhs);
            int num2 = Significance(rhs);
            if (num < num2)
            {
                throw new ArgumentOutOfRangeException("rhs");
            }
            int num3 = 0;
            ulong num4 = 0uL;
            while (num3 < num2)
            {
                // Underflow in 64 bits sets bit 32, which serves as the borrow. Example: 0 - 1
                // gives low word 0xFFFFFFFF and a borrow of 1.
                ulong num5 = (ulong)lhs[num3] - (ulong)rhs[num3] - num4;
                lhs[num3] = (uint)num5;
                num4 = ((num5 >> 32) & 1uL);
                num3++;
            }
            if (num2 < num)
            {
                while (num3 < num)
                {
                    ulong num5 = lhs[num3] - num4;
                    lhs[num3] = (uint)num5;
                    num4 = ((num5 >> 32) & 1uL);
                    num3++;
                }
            }
            // A borrow left past the top word means rhs exceeded lhs.
            if (1uL == num4)
            {
                throw new ArgumentOutOfRangeException("rhs");
            }
        }

        /// <summary>
        /// Returns a new array: positive rhs shifts left, negative rhs shifts right. num is the bit
        /// part of the shift and num2 the whole-word part.
        /// </summary>
        public static uint[] Shift(uint[] lhs, int rhs)
        {
            if (lhs == null)
            {
                throw new ArgumentNullException("lhs");
            }
            int num = ((rhs > 0) ? rhs : (-rhs)) % 32;
            int num2 = ((rhs > 0) ? rhs : (-rhs)) / 32;
            int bitsCount = GetBitsCount(lhs);
            // num3 words hold the value now and num5 words after the shift; the result takes the
            // larger. Example: {1} shifted by 33 gives num5 = 2 and result {0, 2}.
            int num3 = bitsCount / 32 + ((bitsCount % 32 > 0) ? 1 : 0);
            int num4 = bitsCount + rhs;
            int num5 = num4 / 32 + ((num4 % 32 > 0) ? 1 : 0);
            // Shifting right past every bit gives a single zero word.
            if (num5 <= 0)
            {
                return new uint[1];
            }
            uint[] array = new uint[(num3 > num5) ? num3 : num5];
            if (rhs > 0)
            {
                if (num == 0)
                {
                    Array.Copy(lhs, 0, array, num2, num5 - num2);
                }
                else
                {
                    int i = 0;
                    uint num6 = 0u;
                    while (i < num3)
                    {
                        uint num7 = lhs[i];
                        array[i + num2] = ((num7 << num) | num6);
                        // Subtraction binds tighter than the shift, so this carries the top num
                        // bits into the next word.
                        num6 = num7 >> 32 - num;
                        i++;
                    }
                    if (i + num2 < num5)
                    {
                        array[i + num2] |= num6;
                    }
                }
            }
            else if (num == 0)
            {
                Array.Copy(lhs, num2, array, 0, num5);
            }
            else
            {
                // Walks down from the top, pulling the low bits of the word above into each word's
                // high end.
                uint num8 = 0u;
                int k = num5;
                if (k + num2 < num3)
                {
                    num8 = lhs[k + num2] << 32 - num;
                }
                k--;
                while (k >= 0)
                {
                    uint num9 = lhs[k + num2];
                    array[k] = (num9 >> num | num8);
                    num8 = num9 << 32 - num;
                    k--;
                }
            }
            return array;
        }

        /// <summary>
        /// Halves the value in place. The lowest bit of each word moves into the top bit of the
        /// word below.
        /// </summary>
        public static void ShiftRight(ref uint[] value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            int num = Significance(value);
            uint num2 = 0u;
            for (int num3 = num - 1; num3 >= 0; num3--)
            {
                uint num4 = value[num3];
                uint num5 = (num4 & 1u) << 31;
                value[num3] = (num4 >> 1 | num2);
                num2 = num5;
            }
        }

        /// <summary>
        /// Reduces lhs in place to lhs mod rhs by shifted subtraction; lhs keeps its length. A zero
        /// rhs throws.
        /// </summary>
        public static void Remainder(ref uint[] lhs, uint[] rhs)
        {
            if (lhs == null)
            {
                throw new ArgumentNullException("lhs");
            }
            if (rhs == null)
            {
                throw new ArgumentNullException("rhs");
            }
            int bitsCount = GetBitsCount(rhs);
            if (bitsCount == 0)
            {
                throw new ArgumentOutOfRangeException("rhs");
            }
            while (Compare(lhs, rhs) >= 0)
            {
                int lhsBitsCount = GetBitsCount(lhs);
                if (lhsBitsCount == 0)
                {
                    break;
                }
                // Aligns the top bit of rhs with the top bit of lhs, and halves once if that
                // overshoots. Example: 9 mod 3 shifts 3 to 12, halves it to 6, subtracts to get 3,
                // and the next pass reaches 0.
                int num = lhsBitsCount - bitsCount;
                uint[] array = Shift(rhs, num);
                if (Compare(lhs, array) < 0)
                {
                    ShiftRight(ref array);
                }
                while (Compare(lhs, array) >= 0)
                {
                    Sub(ref lhs, array);
                }
            }
        }
    }
}

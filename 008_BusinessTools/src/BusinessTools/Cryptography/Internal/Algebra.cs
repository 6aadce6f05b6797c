/*
 * Arithmetic on non-negative big integers stored as uint arrays, with the least significant word
 * at index 0, so zero words at high indexes add nothing to the value. Significance finds the used
 * length, and GetBitsCount, Compare and Sub build on it. Shift and ShiftRight move bits, and
 * Remainder combines Shift, ShiftRight, Compare and Sub into a shift-and-subtract reduction. Sub,
 * ShiftRight and Remainder change the caller's array in place, while Shift returns a new one;
 * Normalize trims unused high words through Utility.Resize.
 */
#region

using System;
using System.Diagnostics;

#endregion

namespace BusinessTools.Cryptography.Internal
{
    [DebuggerNonUserCode]
    static class Algebra
    {
        /// <summary>
        /// Counts words up to and including the highest non-zero one by dropping zero words from
        /// the top end; an empty or all-zero array gives 0, and {5, 0, 0} gives 1.
        /// </summary>
        public static int Significance(uint[] value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            int count = value.Length;
            while (count > 0 && value[count - 1] == 0)
            {
                count--;
            }
            return count;
        }

        /// <summary>
        /// Same scan as the uint overload, over 16-bit words.
        /// </summary>
        public static int Significance(ushort[] value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            int count = value.Length;
            while (count > 0 && value[count - 1] == 0)
            {
                count--;
            }
            return count;
        }

        public static int Significance(byte[] value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            int count = value.Length;
            while (count > 0 && value[count - 1] == 0)
            {
                count--;
            }
            return count;
        }

        /// <summary>
        /// Replaces the caller's array with a copy cut to its significant length when the two
        /// differ; an all-zero array becomes empty, and an array that is already trimmed stays the
        /// same object.
        /// </summary>
        public static void Normalize(ref uint[] value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            int count = Significance(value);
            if (value.Length != count)
            {
                Utility.Resize(ref value, count);
            }
        }

        public static void Normalize(ref ushort[] value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            int count = Significance(value);
            if (value.Length != count)
            {
                Utility.Resize(ref value, count);
            }
        }

        /// <summary>
        /// Bit length of the value: 32 bits for each significant word below the top one, plus the
        /// position of the top word's highest set bit. Example: {0, 1} gives (2 - 1) * 32 + 1 = 33,
        /// and zero gives 0.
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
            int words = Significance(value);
            if (words == 0)
            {
                return 0;
            }
            int topBits = 0;
            for (uint top = value[words - 1]; top > 0u; top >>= 1)
            {
                topBits++;
            }
            return (words - 1) * 32 + topBits;
        }

        /// <summary>
        /// Returns 1, -1 or 0 by value and ignores high zero words: a longer significant length
        /// wins outright, otherwise words are compared from the top down. Example: {5, 0} and {5}
        /// compare equal.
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
            int lhsWords = Significance(lhs);
            int rhsWords = Significance(rhs);
            if (lhsWords > rhsWords)
            {
                return 1;
            }
            if (lhsWords < rhsWords)
            {
                return -1;
            }
            for (int i = lhsWords - 1; i >= 0; i--)
            {
                if (lhs[i] > rhs[i])
                {
                    return 1;
                }
                if (lhs[i] < rhs[i])
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Subtracts rhs from lhs in place, word by word from the bottom with a borrow, and lhs
        /// keeps its length. It throws when rhs has more significant words than lhs, or when a
        /// borrow is left at the end because rhs was larger; in that second case lhs has already
        /// been overwritten.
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
            int lhsWords = Significance(lhs);
            int rhsWords = Significance(rhs);
            if (lhsWords < rhsWords)
            {
                throw new ArgumentOutOfRangeException("rhs");
            }
            int i = 0;
            ulong borrow = 0uL;
            while (i < rhsWords)
            {
                // The ulong subtraction wraps below zero, which sets bit 32, so that bit becomes
                // the next borrow. Example: {0, 1} minus {1} gives lhs[0] = 0xFFFFFFFF with borrow
                // 1, then lhs[1] = 0, leaving {0xFFFFFFFF, 0}.
                ulong diff = (ulong)lhs[i] - (ulong)rhs[i] - borrow;
                lhs[i] = (uint)diff;
                borrow = ((diff >> 32) & 1uL);
                i++;
            }
            // Words above rhs's length only take up the borrow.
            if (rhsWords < lhsWords)
            {
                while (i < lhsWords)
                {
                    ulong diff = lhs[i] - borrow;
                    lhs[i] = (uint)diff;
                    borrow = ((diff >> 32) & 1uL);
                    i++;
                }
            }
            if (1uL == borrow)
            {
                throw new ArgumentOutOfRangeException("rhs");
            }
        }

        /// <summary>
        /// Returns a new array: positive rhs shifts left, negative rhs shifts right. bitShift is the
        /// bit part of the shift and wordShift the whole-word part.
        /// </summary>
        public static uint[] Shift(uint[] lhs, int rhs)
        {
            if (lhs == null)
            {
                throw new ArgumentNullException("lhs");
            }
            int bitShift = ((rhs > 0) ? rhs : (-rhs)) % 32;
            int wordShift = ((rhs > 0) ? rhs : (-rhs)) / 32;
            int bitsCount = GetBitsCount(lhs);
            // The value fills oldWords words now and newWords after the shift; the result takes the
            // larger. Example: {1} shifted by 33 gives newWords = 2 and result {0, 2}.
            int oldWords = bitsCount / 32 + ((bitsCount % 32 > 0) ? 1 : 0);
            int newBits = bitsCount + rhs;
            int newWords = newBits / 32 + ((newBits % 32 > 0) ? 1 : 0);
            // A right shift by at least the bit length leaves zero, which comes back as a single
            // zero word.
            if (newWords <= 0)
            {
                return new uint[1];
            }
            uint[] array = new uint[(oldWords > newWords) ? oldWords : newWords];
            if (rhs > 0)
            {
                if (bitShift == 0)
                {
                    Array.Copy(lhs, 0, array, wordShift, newWords - wordShift);
                }
                else
                {
                    // Example: {0x80000001} shifted by 1 gives newWords = 2; word 0 becomes 2 with
                    // carry 1, and the step after the loop puts that carry in word 1, giving {2,
                    // 1}.
                    int i = 0;
                    uint carry = 0u;
                    while (i < oldWords)
                    {
                        uint word = lhs[i];
                        array[i + wordShift] = ((word << bitShift) | carry);
                        // Subtraction binds tighter than the shift, so this carries the top
                        // bitShift bits into the next word.
                        carry = word >> 32 - bitShift;
                        i++;
                    }
                    if (i + wordShift < newWords)
                    {
                        array[i + wordShift] |= carry;
                    }
                }
            }
            else if (bitShift == 0)
            {
                Array.Copy(lhs, wordShift, array, 0, newWords);
            }
            else
            {
                // The right shift walks from the top result word down, and each word takes the low
                // bits of the source word above it as carry. Example: {0, 2} shifted by -33 gives
                // bitShift 1, wordShift 1 and newWords 1, so array[0] = 2 >> 1 = 1 and the result
                // is {1, 0}.
                uint carry = 0u;
                int k = newWords;
                if (k + wordShift < oldWords)
                {
                    carry = lhs[k + wordShift] << 32 - bitShift;
                }
                k--;
                while (k >= 0)
                {
                    uint word = lhs[k + wordShift];
                    array[k] = (word >> bitShift | carry);
                    carry = word << 32 - bitShift;
                    k--;
                }
            }
            return array;
        }

        /// <summary>
        /// Halves the value in place across its significant words by moving each word's low bit
        /// into the top bit of the word below. Example: {0, 1} becomes {0x80000000, 0}.
        /// </summary>
        public static void ShiftRight(ref uint[] value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            int words = Significance(value);
            uint carry = 0u;
            for (int i = words - 1; i >= 0; i--)
            {
                uint word = value[i];
                uint nextCarry = (word & 1u) << 31;
                value[i] = (word >> 1 | carry);
                carry = nextCarry;
            }
        }

        /// <summary>
        /// Reduces lhs modulo rhs in place; lhs keeps its length, with its freed high words left at
        /// zero. A zero divisor throws.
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
                int shift = lhsBitsCount - bitsCount;
                uint[] array = Shift(rhs, shift);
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

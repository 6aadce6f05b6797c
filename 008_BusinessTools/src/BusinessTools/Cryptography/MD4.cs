/*
 * Computes a 128-bit MD4 digest of a byte range in a single call. ComputeHash checks the range and
 * passes it through HashCore to hashCore, which gathers bytes into a 64-byte block and runs
 * transformBlock on each full block. HashFinal then pads the message, appends its bit length and
 * copies out the four state words. The block, the state and the byte count are instance state
 * shared by these steps, and ComputeHash resets them at the end so the same instance can hash
 * again.
 */
#region

using System;
using System.Text;

#endregion


namespace BusinessTools.Cryptography
{
    public abstract class MD4
    {
        /// <summary>
        /// HashFinal returns HashSize / 8 bytes taken from the 16-byte state, so this value must
        /// stay at most 128.
        /// </summary>
        public Int32 HashSizeValue { get; set; }
        public Int32 HashSize { get { return HashSizeValue; } }

        protected MD4()
        {
            HashSizeValue = 128;
        }
    }

    public sealed class MD4Managed : MD4, IDisposable
    {
        /// <summary>
        /// One 64-byte input block viewed as 16 words; hashCore fills it with byte offsets through
        /// Buffer.BlockCopy, so the words take the machine's byte order.
        /// </summary>
        private readonly UInt32[] _block;
        private readonly UInt32[] _state;
        /// <summary>
        /// Total bytes fed in so far, including the padding once HashFinal runs; _count % 64 is the
        /// fill position within _block.
        /// </summary>
        private Int64 _count;
        private Byte[] HashValue;

        public MD4Managed()
        {
            _block = new UInt32[16];
            _state = new UInt32[4];

            initialize();
        }

        public void Initialize()
        {
            initialize();
        }

        /// <summary>
        /// Sets the four chaining words to the MD4 starting values and clears the block and the
        /// byte count.
        /// </summary>
        private void initialize()
        {
            Array.Clear(_block, 0, _block.Length);
            Array.Clear(_state, 0, _state.Length);

            _state[0] = 0x67452301;
            _state[1] = 0xefcdab89;
            _state[2] = 0x98badcfe;
            _state[3] = 0x10325476;

            _count = 0;
        }

        public Byte[] ComputeHash(Byte[] buffer, Int32 offset, Int32 count)
        {
            if (buffer == null)
            {
                throw new ArgumentNullException("buffer");
            }

            if (offset < 0)
            {
                throw new ArgumentOutOfRangeException("offset", "ArgumentOutOfRange_NeedNonNegNum");
            }

            // Together with the next check, this requires offset + count <= buffer.Length, written
            // so that the sum cannot overflow.
            if ((count < 0) || (count > buffer.Length))
            {
                throw new ArgumentException("Argument_InvalidValue");
            }

            if ((buffer.Length - count) < offset)
            {
                throw new ArgumentException("Argument_InvalidOffLen");
            }

            // Hash, copy, then reset: the clone is returned because HashValue stays on the
            // instance, and Initialize clears the state so the next call starts fresh.
            HashCore(buffer, offset, count);
            HashValue = HashFinal();
            Byte[] retval = (Byte[])HashValue.Clone();
            Initialize();
            return retval;
        }

        private void HashCore(Byte[] array, Int32 ibStart, Int32 cbSize)
        {
            if (array == null)
            {
                throw new ArgumentNullException("array");
            }

            if (ibStart < 0)
            {
                throw new ArgumentOutOfRangeException("ibStart");
            }

            if (cbSize < 0)
            {
                throw new ArgumentOutOfRangeException("cbSize");
            }

            if (array.Length < ibStart)
            {
                throw new ArgumentOutOfRangeException("ibStart");
            }

            if (array.Length < ibStart + cbSize)
            {
                throw new ArgumentOutOfRangeException("cbSize");
            }

            hashCore(array, ibStart, cbSize);
        }

        /// <summary>
        /// Appends bytes to the running block with no range checks, since HashCore makes those
        /// checks; HashFinal calls it directly for the padding. index is a byte offset into _block.
        /// Example: with 60 bytes buffered and 10 more coming in, 4 bytes finish the block, the
        /// block is transformed, and the other 6 start the next block at offset 0.
        /// </summary>
        private void hashCore(Byte[] array, Int32 ibStart, Int32 cbSize)
        {
            Int32 i = ibStart;
            Int32 n = cbSize;
            Int32 index = (Int32)(_count % 64);
            _count += n;

            if (index > 0 && index + n >= 64)
            {
                Buffer.BlockCopy(array, i, _block, index, 64 - index);

                i += 64 - index;
                n -= 64 - index;
                transformBlock();
                index = 0;
            }

            // Whole 64-byte blocks go straight from the input into _block.
            for (; n >= 64; i += 64, n -= 64)
            {
                Buffer.BlockCopy(array, i, _block, 0, 64);
                transformBlock();
            }

            // The tail is copied at index, which is 0 if a block was just finished, or otherwise
            // the old fill position with index + n still under 64.
            if (n > 0)
            {
                Buffer.BlockCopy(array, i, _block, index, n);
            }
        }

        private Byte[] HashFinal()
        {
            // Padding is 0x80, then zeros, then the 8-byte bit length, ending on a 64-byte
            // boundary. Example: 3 bytes give index 3 and padLength = 61, and 3 + 61 = 64. At index
            // 60 there is no room for the length, so padLength = 68 and the total reaches 128.
            int index = (int)(_count % 64);
            int padLength;

            if (index >= 56)
            {
                padLength = 0x80 - index;
            }
            else
            {
                padLength = 0x40 - index;
            }

            Byte[] padding = new Byte[padLength];
            padding[0] = 0x80;

            // The length in bits goes into the last 8 bytes in BitConverter's machine byte order;
            // it is taken before hashCore adds the padding to _count.
            Byte[] bitLength = BitConverter.GetBytes(this._count * 8);
            Buffer.BlockCopy(bitLength, 0x0, padding, padLength - 8, 8);

            // padLength brings the byte count to a multiple of 64, so this call ends by
            // transforming the last block and leaves nothing buffered.
            this.hashCore(padding, 0, padLength);

            // The digest is the state words copied out as raw bytes.
            Byte[] hash = new Byte[this.HashSize / 8];
            Buffer.BlockCopy(this._state, 0, hash, 0, this.HashSize / 8);

            return hash;
        }

        /// <summary>
        /// Mixes the current block into the four state words in three rounds of 16 steps. Each step
        /// updates one word from the other three, one block word and a rotation, and the rotation
        /// counts repeat in groups of four. The round results are added back to _state with uint
        /// wraparound.
        /// </summary>
        private void transformBlock()
        {
            // Round 1, 1 ~ (1 2 3 4) (5 6 7 8) (9 10 11 12) (13 14 15 16).
            UInt32 X_A = _state[0];
            UInt32 X_B = _state[1];
            UInt32 X_C = _state[2];
            UInt32 X_D = _state[3];

            X_A = ff(X_A, X_B, X_C, X_D, _block[0], 3);
            X_D = ff(X_D, X_A, X_B, X_C, _block[1], 7);
            X_C = ff(X_C, X_D, X_A, X_B, _block[2], 11);
            X_B = ff(X_B, X_C, X_D, X_A, _block[3], 19);
            X_A = ff(X_A, X_B, X_C, X_D, _block[4], 3);
            X_D = ff(X_D, X_A, X_B, X_C, _block[5], 7);
            X_C = ff(X_C, X_D, X_A, X_B, _block[6], 11);
            X_B = ff(X_B, X_C, X_D, X_A, _block[7], 19);
            X_A = ff(X_A, X_B, X_C, X_D, _block[8], 3);
            X_D = ff(X_D, X_A, X_B, X_C, _block[9], 7);
            X_C = ff(X_C, X_D, X_A, X_B, _block[10], 11);
            X_B = ff(X_B, X_C, X_D, X_A, _block[11], 19);
            X_A = ff(X_A, X_B, X_C, X_D, _block[12], 3);
            X_D = ff(X_D, X_A, X_B, X_C, _block[13], 7);
            X_C = ff(X_C, X_D, X_A, X_B, _block[14], 11);
            X_B = ff(X_B, X_C, X_D, X_A, _block[15], 19);

            // Round 2, 1 ~ (1 5 9 13) (2 6 10 14) (3 7 11 15) (4 8 12 16).
            X_A = gg(X_A, X_B, X_C, X_D, _block[0], 3);
            X_D = gg(X_D, X_A, X_B, X_C, _block[4], 5);
            X_C = gg(X_C, X_D, X_A, X_B, _block[8], 9);
            X_B = gg(X_B, X_C, X_D, X_A, _block[12], 13);
            X_A = gg(X_A, X_B, X_C, X_D, _block[1], 3);
            X_D = gg(X_D, X_A, X_B, X_C, _block[5], 5);
            X_C = gg(X_C, X_D, X_A, X_B, _block[9], 9);
            X_B = gg(X_B, X_C, X_D, X_A, _block[13], 13);
            X_A = gg(X_A, X_B, X_C, X_D, _block[2], 3);
            X_D = gg(X_D, X_A, X_B, X_C, _block[6], 5);
            X_C = gg(X_C, X_D, X_A, X_B, _block[10], 9);
            X_B = gg(X_B, X_C, X_D, X_A, _block[14], 13);
            X_A = gg(X_A, X_B, X_C, X_D, _block[3], 3);
            X_D = gg(X_D, X_A, X_B, X_C, _block[7], 5);
            X_C = gg(X_C, X_D, X_A, X_B, _block[11], 9);
            X_B = gg(X_B, X_C, X_D, X_A, _block[15], 13);

            // Round 3, 1 ~ (1 9 5 13) (3 11 7 15) (2 10 6 14) (4 12 8 16).
            X_A = hh(X_A, X_B, X_C, X_D, _block[0], 3);
            X_D = hh(X_D, X_A, X_B, X_C, _block[8], 9);
            X_C = hh(X_C, X_D, X_A, X_B, _block[4], 11);
            X_B = hh(X_B, X_C, X_D, X_A, _block[12], 15);
            X_A = hh(X_A, X_B, X_C, X_D, _block[2], 3);
            X_D = hh(X_D, X_A, X_B, X_C, _block[10], 9);
            X_C = hh(X_C, X_D, X_A, X_B, _block[6], 11);
            X_B = hh(X_B, X_C, X_D, X_A, _block[14], 15);
            X_A = hh(X_A, X_B, X_C, X_D, _block[1], 3);
            X_D = hh(X_D, X_A, X_B, X_C, _block[9], 9);
            X_C = hh(X_C, X_D, X_A, X_B, _block[5], 11);
            X_B = hh(X_B, X_C, X_D, X_A, _block[13], 15);
            X_A = hh(X_A, X_B, X_C, X_D, _block[3], 3);
            X_D = hh(X_D, X_A, X_B, X_C, _block[11], 9);
            X_C = hh(X_C, X_D, X_A, X_B, _block[7], 11);
            X_B = hh(X_B, X_C, X_D, X_A, _block[15], 15);

            _state[0] += X_A;
            _state[1] += X_B;
            _state[2] += X_C;
            _state[3] += X_D;
        }

        /// <summary>
        /// Left rotation by s bits; s lies between 3 and 19 here, so both shift counts stay inside
        /// 1 to 31.
        /// </summary>
        private static UInt32 rot(UInt32 t, Int32 s)
        {
            return (t << s) | (t >> (32 - s));
        }

        /// <summary>
        /// For each bit, takes y where x is 1 and z where x is 0.
        /// </summary>
        private static UInt32 f(UInt32 x, UInt32 y, UInt32 z)
        {
            return (((x) & (y)) | ((~x) & (z)));
        }

        /// <summary>
        /// Majority: each bit is 1 when at least two of x, y and z have it set.
        /// </summary>
        private static UInt32 g(UInt32 x, UInt32 y, UInt32 z)
        {
            return ((x & y) | (x & z) | (y & z));
        }

        /// <summary>
        /// Parity of x, y and z for each bit.
        /// </summary>
        private static UInt32 h(UInt32 x, UInt32 y, UInt32 z)
        {
            return (x ^ y ^ z);
        }

        // Transformations for rounds 1, 2, and 3
        private static UInt32 ff(UInt32 a, UInt32 b, UInt32 c, UInt32 d, UInt32 x, Int32 s)
        {
            return rot((a + f(b, c, d) + x), s);
        }

        private static UInt32 gg(UInt32 a, UInt32 b, UInt32 c, UInt32 d, UInt32 x, Int32 s)
        {
            return rot((a + g(b, c, d) + x + 0x5a827999), s);
        }

        private static UInt32 hh(UInt32 a, UInt32 b, UInt32 c, UInt32 d, UInt32 x, Int32 s)
        {
            return rot((a + h(b, c, d) + x + 0x6ed9eba1), s);
        }

        /// <summary>
        /// Holds no unmanaged resources, and the buffers are left as they are.
        /// </summary>
        public void Dispose()
        {

        }
    }
}

/*
 * Computes x^e mod m for multiword numbers held as arrays of 32-bit words, lowest word first,
 * using Montgomery multiplication. The byte overload packs the exponent and modulus into words and
 * calls the word overload, which runs the exponentiation and splits each result word into two
 * 16-bit halves. The exponentiation puts x into Montgomery form, runs square-and-multiply over the
 * exponent bits, then multiplies by one to leave that form.
 */
using System;
using System.Diagnostics;

namespace BusinessTools.Cryptography.Internal
{
	[DebuggerNonUserCode]
	internal static class Montgomery
	{
		public static ushort[] MontgomeryExponentiationUInt16(uint[] x, byte[] e, byte[] m)
		{
			if (x == null) { throw new ArgumentNullException(nameof(x)); }
			if (e == null) { throw new ArgumentNullException(nameof(e)); }
			if (m == null) { throw new ArgumentNullException(nameof(m)); }

			// Lengths round up to whole words, so 5 bytes take 2 words and the unused bytes stay
			// zero.
			uint[] _e = new uint[(e.Length + sizeof(uint) - 1) / sizeof(uint)];
			uint[] _m = new uint[(m.Length + sizeof(uint) - 1) / sizeof(uint)];

			Buffer.BlockCopy(e, 0, _e, 0, e.Length);
			Buffer.BlockCopy(m, 0, _m, 0, m.Length);

			return MontgomeryExponentiationUInt16(x, _e, _m);
		}
		public static ushort[] MontgomeryExponentiationUInt16(uint[] x, uint[] e, uint[] m)
		{
			if (x == null) { throw new ArgumentNullException(nameof(x)); }
			if (e == null) { throw new ArgumentNullException(nameof(e)); }
			if (m == null) { throw new ArgumentNullException(nameof(m)); }

			uint[] s = MontgomeryExponentiation(x, e, m);
			ushort[] y = new ushort[s.Length * 2];
			Buffer.BlockCopy(s, 0, y, 0, s.Length * sizeof(uint));
			Algebra.Normalize(ref y);

			return y;
		}
		public static uint[] MontgomeryExponentiation(uint[] x, uint[] e, uint[] m)
		{
			if (x == null) { throw new ArgumentNullException(nameof(x)); }
			if (e == null) { throw new ArgumentNullException(nameof(e)); }
			if (m == null) { throw new ArgumentNullException(nameof(m)); }

			// Requires 1 ≤ x < m, e ≥ 1 and an odd m, since Montgomery reduction needs m coprime
			// to 2^32.
			if (Algebra.Compare(new uint[] { 1 }, x) > 0) { throw new ArgumentOutOfRangeException(nameof(x)); }
			if (Algebra.Compare(new uint[] { 1 }, e) > 0) { throw new ArgumentOutOfRangeException(nameof(e)); }
			if (Algebra.Compare(x, m) >= 0)               { throw new ArgumentOutOfRangeException(nameof(m)); }
			if (m[0] % 2 == 0)                            { throw new ArgumentOutOfRangeException(nameof(m)); }

			uint mQ = inverse(m[0]);
			int e_len = Algebra.Significance(e);
			int m_len = Algebra.Significance(m);

			if (m_len > x.Length) { Utility.Resize(ref x, m_len); }

			// With R = 2^(32·m_len), this sets xP to R² mod m.
			uint[] xP = new uint[m_len * 2 + 1];
			xP[xP.Length - 1] = 1;
			Algebra.Remainder(ref xP, m);

			// x·R²·R⁻¹ gives x·R mod m, the Montgomery form of x.
			uint[] xP_ = montgomeryMultiplication(x, xP, m, mQ);

			// R mod m is the Montgomery form of one.
			uint[] y = new uint[m_len + 1];
			y[y.Length - 1] = 1;
			Algebra.Remainder(ref y, m);

			int i = e_len - 1;
			uint j = 1u << 31;
			while ((e[i] & j) == 0) j >>= 1;
			while (i >= 0)
			{
			  y = montgomeryMultiplication(y, y, m, mQ);
				if ((e[i] & j) != 0) y = montgomeryMultiplication(y, xP_, m, mQ);

				j >>= 1;
				if (j == 0) { j = 1u << 31; i--; };
			}

			uint[] _1 = new uint[m.Length];
			_1[0] = 1;
			// Multiplying by plain one removes the remaining factor R.
			y = montgomeryMultiplication(y, _1, m, mQ);
			Algebra.Normalize(ref y);

			return y;
		}

		private static uint[] montgomeryMultiplication(uint[] x, uint[] y, uint[] m, uint mQ)
		{
			int l = Algebra.Significance(m);
			if (l == 0) throw new ArgumentOutOfRangeException(nameof(m), "Attempted to divide by zero.");

			if (x.Length < l) Utility.Resize(ref x, l);
			if (y.Length < l) Utility.Resize(ref y, l);

			uint[] z = new uint[l + 1];
			for (int i = 0; i < l; i++)
			{
				// (z0 + xi * y0) * m' mod 2^32
				uint q = unchecked((uint)((z[0] + (ulong)x[i] * y[0]) * mQ));

				ulong xiY0 = (ulong)x[i] * y[0];
				ulong qM0  = (ulong)q    * m[0];
				ulong sum  = (ulong)z[0] + (uint)xiY0 + (uint)qM0;
				// carry can exceed 32 bits, so its high part is added on separately.
				ulong carry = (xiY0 >> 32) + (qM0 >> 32) + (sum >> 32);
				for (int j = 1; j < l; j++)
				{
					xiY0 = (ulong)x[i] * y[j];
					qM0  = (ulong)q    * m[j];
					sum  = (ulong)z[j] + (uint)xiY0 + (uint)qM0 + (uint)carry;
					carry = (xiY0 >> 32) + (qM0 >> 32) + (sum >> 32) + (carry >> 32);

					z[j - 1] = (uint)sum;
				}
				carry += z[l];

				z[l - 1] = (uint)carry;
				z[l] = (uint)(carry >> 32);
			}

			// z stays below 2m, so one subtraction suffices.
			if (Algebra.Compare(z, m) >= 0) Algebra.Sub(ref z, m);
			return z;
		}
		private static uint inverse(uint value)
		{
			// For odd values this guess is an inverse mod 16, e.g. 3 gives 11 and 3·11 = 33 ≡ 1;
			// each step doubles the correct bits, 4 to 8 to 16 to 32.
			uint r = (((value + 2) & 4) << 1) + value;
			r *= 2 - value * r;
			r *= 2 - value * r;
			r *= 2 - value * r;

			return unchecked((uint)-r);
		}
	}
}

#region Using Directives

using System;
using System.Security.Cryptography;
using TelleTix.Core.Security;

#endregion


namespace App.Core.Security
{
	/// <summary>
	/// Counter-mode key derivation: output is built from PRF blocks over counter, label, separator,
	/// context and length.
	/// </summary>
	public static class ManagedSp800108Ctr
	{
		public static void DeriveKeys(byte[] kdk, ArraySegment<byte> label, ArraySegment<byte> context, Func<byte[], HashAlgorithm> prfFactory, ArraySegment<byte> output)
		{
			// See SP800-108, Sec. 5.1 for the format of the input to the PRF routine.

			int outputOffset = output.Offset;
			// A zero-length output skips the loop entirely, but L = 0 is still written into the
			// input.
			int outputCountToFill = output.Count;

			using (HashAlgorithm prfForInput = prfFactory(kdk))  // implementation of PRF
			{
				// The input to the PRF routine will have the following general format:
				//   [ i ]_2  ||  Label  ||  0x00  ||  Context  ||  [L]_2

				// Arrange the input to the PRF routine in a single byte[] buffer.
				byte[] prfInput = new byte[checked(4 + label.Count + 1 + context.Count + 4)];

				// Copy L to the end of the buffer as a big-endian 32-bit integer.
				uint LBigEndian = (uint)checked(outputCountToFill * 8);
				prfInput[prfInput.Length - 4] = (byte)(LBigEndian >> 24);
				prfInput[prfInput.Length - 3] = (byte)(LBigEndian >> 16);
				prfInput[prfInput.Length - 2] = (byte)(LBigEndian >> 8);
				prfInput[prfInput.Length - 1] = (byte)LBigEndian;

				// Copy the label at offset 4 in the buffer.
				Buffer.BlockCopy(label.Array, label.Offset, prfInput, 4, label.Count);
				// [At this point, there is a 0x00 byte at offset 4 + label.Length]
				// Copy the context right after that 0x00 byte.
				Buffer.BlockCopy(context.Array, context.Offset, prfInput, 4 + label.Count + 1, context.Count);

				int prfOutputSizeInBytes = prfForInput.GetDigestSizeInBytes();

				// Run the PRF until we have generated data to fill the output buffer.
				uint i = 1;
				// The counter starts at 1. Example: 100 bytes with SHA-512 takes two blocks, 64
				// bytes, then 36 from the second.
				while (outputCountToFill > 0)
				{
					// Copy i to the beginning of the input buffer as a big-endian 32-bit integer.
					prfInput[0] = (byte)(i >> 24);
					prfInput[1] = (byte)(i >> 16);
					prfInput[2] = (byte)(i >> 8);
					prfInput[3] = (byte)i;

					byte[] prfOutput = prfForInput.ComputeHash(prfInput);
					CryptoUtil.Assert((prfOutputSizeInBytes == prfOutput.Length), "prfOutputSizeInBytes == prfOutput.Length");

					// copy from prfOutput directly into the buffer
					int numBytesToCopy = Math.Min(prfOutputSizeInBytes, outputCountToFill);
					Buffer.BlockCopy(prfOutput, 0, output.Array, outputOffset, numBytesToCopy);
					Array.Clear(prfOutput, 0, prfOutput.Length); // Don't leave copy of key in memory.

					outputOffset += numBytesToCopy;
					outputCountToFill -= numBytesToCopy;
					i++;
				}
			}
		}

		/// <summary>
		/// Prepends contextHeader to context, then derives exactly as DeriveKeys does with the
		/// combined context.
		/// </summary>
		public static void DeriveKeysWithContextHeader(byte[] kdk, ArraySegment<byte> label, byte[] contextHeader, ArraySegment<byte> context, Func<byte[], HashAlgorithm> prfFactory, ArraySegment<byte> output)
		{
			byte[] combinedContext = new byte[checked(contextHeader.Length + context.Count)];

			Buffer.BlockCopy(contextHeader, 0, combinedContext, 0, contextHeader.Length); // copy contextHeader || context
			Buffer.BlockCopy(context.Array, context.Offset, combinedContext, contextHeader.Length, context.Count); // to form combinedContext

			DeriveKeys(kdk, label, new ArraySegment<byte>(combinedContext), prfFactory, output);
		}
	}
}

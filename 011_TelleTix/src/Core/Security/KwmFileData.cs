/*
 * Carries a file's path, name and raw bytes. Path and name are fixed at construction, while Data
 * can be replaced later.
 */
namespace TelleTix.Core.Security
{
	using System.Diagnostics.CodeAnalysis;

	[SuppressMessage("ReSharper", "UnusedAutoPropertyAccessor.Global")]
	public class KwmFileData
	{
		public KwmFileData(string filePath, string fileName, byte[] data)
		{
			FilePath = filePath;
			FileName = fileName;
			Data = data;
		}

		public byte[] Data { get; set; }

		public string FileName { get; }

		public string FilePath { get; }
	}
}

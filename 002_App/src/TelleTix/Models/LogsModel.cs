/*
 * Loads a log file into an observable list of its non-blank lines, with the last line written
 * shown first.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Api.Core;
using DynamicData;
using TelleTix.Core;
using TelleTix.Extensions;

namespace TelleTix.Models
{
	public class LogsModel : Model
	{
		public SourceList<string> Items { get; } = new SourceList<string>();

		public string FileName { get; set; }

		public override async Task Load(ApiRequestMode mode)
		{
			// No file selected (an empty logs folder) leaves the list empty.
			if (FileName == null)
				return;

			// This await keeps the caller's context, so Items.Update runs there even though the
			// read itself does not.
			var list = await WriteSafeReadAllLines(FileName);
			Items.Update(list);
		}

		private static async Task<List<string>> WriteSafeReadAllLines(string path)
		{
			// FileShare.ReadWrite lets the file be opened while another writer still holds it
			// open.
			using (var csv = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{
				using (var sr = new StreamReader(csv))
				{
					var file = new List<string>();
					while (!sr.EndOfStream)
					{
						var line = await sr.ReadLineAsync().ConfigureAwait(false);
						if (!string.IsNullOrWhiteSpace(line))
						{
							file.Add(line);
						}
					}

					// Reversed so the last written line comes first; for example, the lines a,
					// blank and b become b, a.
					file.Reverse();
					return file;
				}
			}
		}
	}
}

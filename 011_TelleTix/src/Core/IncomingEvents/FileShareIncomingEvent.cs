/*
 * Carries a batch of shared files as an incoming event, each file being a stream with its size and
 * name, together with an optional async OnFinish callback.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using App.Core.IncomingEvents;
using JetBrains.Annotations;
using MimeTypes;

namespace TelleTix.Core.IncomingEvents
{
	public class FileShareIncomingEvent : IncomingEvent
	{
		public FileShareIncomingEvent(FileData[] files) : base(true, false)
		{
			Files = files;
		}

		public string Wmid { get; set; }
		public FileData[] Files { get; set; }

		public Func<Task> OnFinish { get; set; }

		public class FileData
		{
			public FileData([NotNull] Stream file)
			{
				File = file;
			}

			public Stream File { get; set; }
			public long Size { get; set; }
			public string Name { get; set; }

			/// <summary>
			/// Judged from Name alone through the MIME type map, never from the stream's bytes.
			/// </summary>
			public bool IsImage()
			{
				return MimeTypeMap.IsImage(Name);
			}
		}
	}
}

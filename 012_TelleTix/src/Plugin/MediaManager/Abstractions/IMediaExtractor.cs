/*
 * Contract for filling in media information for a given media file.
 */
using System.Threading.Tasks;

namespace Plugin.MediaManager.Abstractions
{
	public interface IMediaExtractor
	{
		Task<IMediaFile> ExtractMediaInfo(IMediaFile mediaFile);
	}
}

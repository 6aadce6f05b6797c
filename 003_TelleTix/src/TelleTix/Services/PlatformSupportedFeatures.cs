/*
 * Compile-time flags that mark title view, sharing, check-in location answers and audio messages
 * as supported.
 */
namespace TelleTix.Services
{
	public static class PlatformSupportedFeatures
	{
		public const bool TitleView = true;
		public const bool Share = true;
		public const bool CheckinLocationRequestAnswers = true;
		public const bool AudioMessages = true;
	}
}

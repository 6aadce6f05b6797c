/*
 * Three severity levels, numbered implicitly from Info at 0 to Critical at 2.
 */
namespace Api.Core.Core.Security
{
	public enum SecurityStateLevels
	{
		Info,

		Warning,

		Critical
	}
}

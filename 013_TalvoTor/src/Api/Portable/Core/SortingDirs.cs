/*
 * Sort direction: Asc is 0 and so the default, and Desc is 1.
 */
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace Api.Portable.Core
{
	public enum SortingDirs
	{
		Asc,

		Desc
	}
}

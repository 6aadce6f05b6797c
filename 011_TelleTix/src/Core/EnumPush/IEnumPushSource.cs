using System;
using DynamicData;

namespace TelleTix.Core.EnumPush
{
	/// <summary>
	/// Starts a push source that passes EnumPushData to a callback, and stops it.
	/// </summary>
	public interface IEnumPushSource
	{
		void Start(string id, int aid, long sid, Action<EnumPushData> a);

		void Stop();
	}
}

using TelleTix.Core.Model;

namespace TelleTix.Core
{
	/// <summary>
	/// Starts a notification connection for one user and stops it.
	/// </summary>
	public interface INotificationConnection
	{
		void Start(QuaritroUserModel user);

		void Stop();
	}
}

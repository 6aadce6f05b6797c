namespace TelleTix.Core
{
	/// <summary>
	/// Result of checking whether another app is installed.
	/// </summary>
	public enum AppInstallState
	{
		/// <summary>
		/// Состояние не определено - например, в случае ошибок
		/// </summary>
		Unknown,

		/// <summary>
		/// Приложение установлено.
		/// </summary>
		Installed,

		/// <summary>
		/// Приложение не установлено.
		/// </summary>
		NotInstalled
	}
}

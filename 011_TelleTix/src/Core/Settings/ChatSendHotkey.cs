namespace TelleTix.Core.Settings
{
	/// <summary>
	/// Values are stored, so neither may be renumbered.
	/// </summary>
	public enum ChatSendHotkey
	{
		/*
		 * Do not change order, they are serialized by std
		 */
		CtrlEnter = 0,
		Enter = 1
	}
}

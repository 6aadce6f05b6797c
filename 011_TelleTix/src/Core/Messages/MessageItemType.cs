namespace TelleTix.Core.Messages
{
	/// <summary>
	/// Kinds of message item: text, file or edit.
	/// </summary>
	public enum MessageItemType
	{
		Text,//0
		File,//1
		Edit//2
	}
}

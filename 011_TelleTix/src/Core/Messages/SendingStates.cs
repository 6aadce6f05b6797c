namespace TelleTix.Core.Messages
{
	/// <summary>
	/// Sending progress: waiting, file upload and sending, then failed, success or cancelled.
	/// </summary>
	public enum SendingStates
	{
		Waiting,
		UploadingFile,
		Sending,
		Failed,
		Success,
		Cancelled
	}
}

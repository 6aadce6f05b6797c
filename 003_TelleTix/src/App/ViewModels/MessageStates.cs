/*
 * Enumerates message delivery states, including sending, sent, read and a send error.
 */
namespace App.ViewModels
{
	public enum MessageStates
	{
		No,
		Sending,
		Sent,
		Read,
		SendingError
	}
}

namespace TelleTix.Controls
{
	/// <summary>
	/// The text of a post or comment, whose events markup CaldeTorMarkupLabelRenderer draws.
	/// </summary>
	public class CaldeTorMarkupLabel : ParseableTextLabel
	{
	}
}

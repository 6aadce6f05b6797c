using App.Core.Data;

namespace TelleTix.ViewModels
{
	public enum VideoCallState
	{
		/// <summary>
		/// Start new call.
		/// </summary>
		New,

		/// <summary>
		/// New incoming cal
		/// </summary>
		Calling,

		Connected,

		Ended,

		Rejected
	}

	/// <summary>
	/// Fit shows the whole frame; Fill covers the view.
	/// </summary>
	public enum ScalingTypes
	{
		Fit,

		Fill
	}
}

/*
 * Carries a popup's outcome: whether it was confirmed, a checkbox state and entered text.
 */
namespace App.Core.Popup
{
	public class ConfirmResult
	{
		public ConfirmResult() { }
		public ConfirmResult(bool confirm)
		{
			Confirm = confirm;
		}

		public bool Confirm { get; set; }
		public bool CheckBox { get; set; }
		public string Input { get; set; }
	}
}

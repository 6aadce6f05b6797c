/*
 * AndroidStyleId is a nullable int, so a dialog config can leave the style unset.
 */
namespace App.Core.Dialogs {
	public interface IAndroidStyleDialogConfig {
		int? AndroidStyleId { get; set; }
	}
}

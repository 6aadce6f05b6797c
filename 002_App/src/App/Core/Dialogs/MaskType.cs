/*
 * Mask kinds; Black is 0, so default(MaskType) is Black, not None.
 */
namespace App.Core.Dialogs {
	public enum MaskType {
		Black,
		Gradient,
		Clear,
		None
	}
}

/*
 * Input kinds; Default is 0, and Url, the last member, is 8.
 */
namespace App.Core.Dialogs {
	public enum InputType {
		Default,
		Email,
		Name,
		Number,
		DecimalNumber,
		Password,
		NumericPassword,
		Phone,
		Url
	}
}

/*
 * Accepts only exactly five digits. Null or empty input fails first, which also keeps null away
 * from Regex.IsMatch, where it would throw.
 */
namespace TelleTix.Core.Validation
{
	using System;
	using System.Text.RegularExpressions;
	using global::App.Core.Validation;

	public class CaptchaValidator : ValidationRule<string>
	{
		#region Constructor

		public CaptchaValidator(string error)
			: base(error) { }

		#endregion

		#region Methods

		protected override bool IsValid(string str)
		{
			if(String.IsNullOrEmpty(str))
			{
				return false;
			}

			if(!Regex.IsMatch(str, @"^\d{5}$"))
			{
				return false;
			}

			return true;
		}

		#endregion
	}
}

/*
 * Gates HandleImpl behind a full regex match; non-matching text returns false without calling it,
 * so subclasses may rely on the pattern's layout when slicing substrings.
 */
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace TelleTix.ViewModels.QrCode
{
	public abstract class RegexBarCodeHandler : BarCodeHandler
	{
		private readonly string _regex;

		public abstract Task<bool> HandleImpl(string text);

		protected RegexBarCodeHandler(string regex)
		{
			_regex = regex;
		}

		public override Task<bool> Handle(string text)
		{
			if (!Regex.IsMatch(text, _regex, RegexOptions.Compiled))
			{
				return Task.FromResult(false);
			}

			return HandleImpl(text);
		}
	}
}

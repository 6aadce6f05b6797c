/*
 * Shared parser constants: the characters that may not end a detected link, with and without a
 * closing parenthesis, and the link-matching expression.
 */
namespace TelleTix.Core.Messages
{
	public abstract class CommonMessageParser
	{
		public static readonly char[] UnsupportedEndSymbols =       {'.', ',', '"', ':'};
		public static readonly char[] UnsupportedEndSymbolsWithBrace = {'.', ',', '"', ':', ')'};
		
		public const string LinkPattern = @"\b(https?:\/\/|www\.)([\w.\-+%/?&@$=!#*,_;:~]+[^.,()><'\s])(\(([\w.\-+%\/?&@$=!#*,_();:~])+\))*(?=([\s.,()><']+?)|$)";
	}
}

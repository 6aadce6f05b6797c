/*
 * Implemented by types that accept text to add as a quote.
 */
namespace TelleTix.ViewModels
{
	public interface ICanQuote
	{
		void AddQuote(string t);
	}
}

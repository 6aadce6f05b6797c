using System.Collections.Generic;
using System.Threading.Tasks;

namespace TelleTix.Core.Chat
{
	/// <summary>
	/// Async chat history cache: newer items, recent local items, older pages, and clearing.
	/// </summary>
	public interface IChatHistoryCache<T>
	{
        Task<List<T>> GetNew(T[] newest);

        Task<List<T>> GetLocalStoredRecent(int maxCount);

        Task<List<T>> GetHistory(T oldest, int count);

		Task Clear();
	}
}

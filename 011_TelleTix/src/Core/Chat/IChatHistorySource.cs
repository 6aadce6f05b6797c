using System;
using System.ComponentModel;
using System.Threading.Tasks;
using DynamicData;
using IO.Swagger.Model;

namespace TelleTix.Core.Chat
{
	/// <summary>
	/// Observable chat history holding items in a DynamicData SourceCache keyed by long, and
	/// raising OnAdded and property-change events. It fills from cache or API. InitFromApi and
	/// LoadHistory report progress through two TaskCompletionSource&lt;bool&gt; objects the caller
	/// supplies.
	/// </summary>
	public interface IChatHistorySource : INotifyPropertyChanged
	{
		event EventHandler<HistoryAddedEA> OnAdded;

		SourceCache<ChatHistoryItem, long> Items { get; }

		DateTime? LastIncomeItemDate { get; set; }

		DateTime? OldestItemDate { get; set; }

		bool DataInitiated { get; set; }

		Task OnNewItem(long id = 0);

		Task LoadNewItems();

		Task InitFromCache();

		Task InitFromApi(TaskCompletionSource<bool> loaded, TaskCompletionSource<bool> allLoaded);

		Task LoadHistory(TaskCompletionSource<bool> loaded, TaskCompletionSource<bool> allLoaded);

		TalvoTorWebModelsRecentViewedItem[] MarkReadIfNeeded();

		void Add(ChatHistoryItem item);
	}
}

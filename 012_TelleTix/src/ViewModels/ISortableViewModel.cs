namespace TelleTix.ViewModels
{
	/// <summary>
	///     For viewmodels that have sorting options.
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public interface ISortableViewModel<T>
		where T : SortingDescriptor
	{
		/// <summary>
		/// Assigning this replaces the view model's sorting options.
		/// </summary>
		T Sorting { get; set; }
	}
}

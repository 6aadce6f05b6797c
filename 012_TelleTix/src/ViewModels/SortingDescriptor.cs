using Api.Core.Core;
using Api.Portable.Core;

namespace TelleTix.ViewModels
{
	/// <summary>
	/// How a list is sorted: the direction, and the key in the subclass.
	/// </summary>
	public abstract class SortingDescriptor
	{
		protected SortingDescriptor(SortingDirs dir)
		{
			Dir = dir;
		}

		public SortingDirs Dir { get; }
	}

	public abstract class SortingDescriptor<T> : SortingDescriptor
	{
		protected SortingDescriptor(T sort, SortingDirs dir) : base(dir)
		{
			Sort = sort;
		}

		public T Sort { get; }
	}

	public class MessagesSortingDescriptor : SortingDescriptor<MessagesSorting>
	{
		public MessagesSortingDescriptor(MessagesSorting sort, SortingDirs dir) : base(sort, dir)
		{
		}
	}

	public class TransactionsSortingDescriptor : SortingDescriptor<TransactionsSorting>
	{
		public TransactionsSortingDescriptor(TransactionsSorting sort, SortingDirs dir) : base(sort, dir)
		{
		}
	}

	public class IncomingInvoicesSortingDescriptor : SortingDescriptor<IncomingInvoiceSorting>
	{
		public IncomingInvoicesSortingDescriptor(IncomingInvoiceSorting sort, SortingDirs dir) : base(sort, dir)
		{
		}
	}

	public class OutgoingInvoiceSortingDescriptor : SortingDescriptor<OutgoingInvoiceSorting>
	{
		public OutgoingInvoiceSortingDescriptor(OutgoingInvoiceSorting sort, SortingDirs dir) : base(sort, dir)
		{
		}
	}
}

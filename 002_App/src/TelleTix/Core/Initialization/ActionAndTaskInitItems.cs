/*
 * Wraps delegates as initialization items. Synchronous actions return an already-finished task,
 * and task-returning functions hand back their own task. The main-thread subclasses only fix the
 * constructor flag to true.
 */
using System;
using System.Threading.Tasks;
using App.Utils;
using Resx;

namespace TelleTix.Core.Initialization
{
	public class ActionInitItem : InitializationItem
	{
		private readonly Action<InitContext> _step;

		public ActionInitItem(Action<InitContext> a, bool mainThread = false)
			: base(mainThread)
		{
			_step = a;
		}

		protected override Task Execute(InitContext ctx)
		{
			// A throw here leaves before any task exists, but the base ExecuteAsync calls this
			// inside its try block, so the item's task still faults.
			_step(ctx);
			return Task.CompletedTask;
		}
	}

	public class MainThreadActionInitItem : ActionInitItem
	{
		public MainThreadActionInitItem(Action<InitContext> a)
			: base(a, mainThread: true)
		{
		}
	}

	public class TaskInitItem : InitializationItem
	{
		private readonly Func<InitContext, Task> _step;

		public TaskInitItem(Func<InitContext, Task> a, bool mainThread = false)
			: base(mainThread)
		{
			_step = a;
		}

		protected override Task Execute(InitContext ctx)
		{
			return _step(ctx);
		}
	}

	public class MainThreadTaskInitItem : TaskInitItem
	{
		public MainThreadTaskInitItem(Func<InitContext, Task> a)
			: base(a, mainThread: true)
		{
		}
	}
}

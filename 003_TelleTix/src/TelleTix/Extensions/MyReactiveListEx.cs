using System;
using System.Collections.ObjectModel;
using TelleTix.ViewModels;
using System.Linq.Expressions;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Windows.Input;
using DynamicData;
using DynamicData.Binding;
using System.ComponentModel;
using Xamarin.Forms;

namespace TelleTix.Extensions
{
	/// <summary>
	/// Reactive helpers of the view models: delivering on the UI thread, turning list changes
	/// into items, watching two properties, and running a command for each value.
	/// </summary>
	public static class MyReactiveListEx
	{
		/// <summary>
		/// The source's values, errors and end, each posted to the UI thread in order.
		/// </summary>
		public static IObservable<T> MyObserveOnDispatcher<T>(this IObservable<T> source)
		{
			return Observable.Create<T>(observer => source.Subscribe(
				x => Device.BeginInvokeOnMainThread(() => observer.OnNext(x)),
				e => Device.BeginInvokeOnMainThread(() => observer.OnError(e)),
				() => Device.BeginInvokeOnMainThread(observer.OnCompleted)));
		}

		/// <summary>
		/// Each list item made into a view item; scheduled, the items are made off the calling
		/// thread.
		/// </summary>
		public static IObservable<IChangeSet<TDestination>> MyTransform<TSource, TDestination>(
			this IObservable<IChangeSet<TSource>> source, Func<TSource, TDestination> factory, bool scheduled = true)
		{
			return (scheduled ? source.ObserveOn(TaskPoolScheduler.Default) : source).Transform(factory);
		}

		/// <summary>
		/// Binds the list changes to a new read-only collection that reports added and removed
		/// ranges in one notification each; skipInitialData loads the first items with one reset
		/// instead of item by item, and more than resetThreshold changes at once reset as well.
		/// </summary>
		public static IObservable<IChangeSet<T>> BindFast<T>(this IObservable<IChangeSet<T>> source,
			out ReadOnlyObservableCollection<T> collection, bool skipInitialData = false, int resetThreshold = 25)
		{
			var target = new ObservableCollectionExtendedFast<T>();
			collection = new ReadOnlyObservableCollection<T>(target);
			return source.Bind(target, new BindingOptions(resetThreshold, true, skipInitialData));
		}

		/// <summary>
		/// The two properties' values now and after each change of either. Changes are watched
		/// before the values are first read, and each read and its value go out together, so a
		/// change made meanwhile on another thread is not lost.
		/// </summary>
		public static IObservable<(T1, T2)> MyWhenValueChanged<TObject, T1, T2>(this TObject source,
			Expression<Func<TObject, T1>> property1, Expression<Func<TObject, T2>> property2)
			where TObject : INotifyPropertyChanged
		{
			var get1 = property1.Compile();
			var get2 = property2.Compile();
			return Observable.Create<(T1, T2)>(observer =>
			{
				var gate = new object();
				void Emit()
				{
					lock (gate)
						observer.OnNext((get1(source), get2(source)));
				}
				var changes = source.WhenAnyPropertyChanged(((MemberExpression)property1.Body).Member.Name, ((MemberExpression)property2.Body).Member.Name)
					.Subscribe(_ => Emit());
				Emit();
				return changes;
			});
		}

		/// <summary>
		/// Runs the command with each value it can run with.
		/// </summary>
		public static IDisposable MyInvokeCommand<T>(this IObservable<T> source, ICommand command)
		{
			return source.Subscribe(x =>
			{
				if (command.CanExecute(x))
				{
					command.Execute(x);
				}
			});
		}
	}
}

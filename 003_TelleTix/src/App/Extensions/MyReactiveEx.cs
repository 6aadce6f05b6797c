using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using DynamicData.Binding;

namespace App.Extensions
{
	/// <summary>
	/// Reactive helpers of the models: property change streams, subscriptions that live only as
	/// long as their owner, and binding a stream to a property.
	/// </summary>
	public static class MyReactiveEx
	{
		/// <summary>
		/// Observers kept alive by their owner; the owner itself stays collectable.
		/// </summary>
		private static readonly ConditionalWeakTable<object, List<object>> Owned = new ConditionalWeakTable<object, List<object>>();

		/// <summary>
		/// The source, each time one of the named properties (any, when none is named) changes.
		/// </summary>
		public static IObservable<T> MyWhenAnyPropertyChanged<T>(this T source, params string[] propertyNames)
			where T : INotifyPropertyChanged
		{
			return source.WhenAnyPropertyChanged(propertyNames);
		}

		/// <summary>
		/// The same, for as long as the owner lives (see ToWeakObservable).
		/// </summary>
		public static IObservable<T> MyWhenAnyPropertyChanged<T>(this T source, object owner, params string[] propertyNames)
			where T : INotifyPropertyChanged
		{
			return source.MyWhenAnyPropertyChanged(propertyNames).ToWeakObservable(owner);
		}

		/// <summary>
		/// The source's values for as long as the owner lives: the subscription holds what it
		/// feeds only through the owner, and ends at the first value after the owner is collected.
		/// </summary>
		public static IObservable<T> ToWeakObservable<T>(this IObservable<T> source, object owner)
		{
			var weakOwner = new WeakReference<object>(owner);
			return Observable.Create<T>(observer =>
			{
				if (!weakOwner.TryGetTarget(out var o))
				{
					return Disposable.Empty;
				}

				var kept = Owned.GetOrCreateValue(o);
				lock (kept)
				{
					kept.Add(observer);
				}

				var weakObserver = new WeakReference<IObserver<T>>(observer);
				var subscription = new SingleAssignmentDisposable();
				subscription.Disposable = source.Subscribe(
					x =>
					{
						if (weakObserver.TryGetTarget(out var target))
						{
							target.OnNext(x);
						}
						else
						{
							subscription.Dispose();
						}
					},
					e =>
					{
						if (weakObserver.TryGetTarget(out var target))
						{
							target.OnError(e);
						}
					},
					() =>
					{
						if (weakObserver.TryGetTarget(out var target))
						{
							target.OnCompleted();
						}
					});

				return Disposable.Create(() =>
				{
					subscription.Dispose();
					lock (kept)
					{
						kept.Remove(observer);
					}
				});
			});
		}

		/// <summary>
		/// Sets the target's property to each value of the source.
		/// </summary>
		public static IDisposable MyBindTo<TTarget, TValue>(this IObservable<TValue> source, TTarget target,
			Expression<Func<TTarget, TValue>> property)
		{
			var member = (PropertyInfo)((MemberExpression)property.Body).Member;
			return source.Subscribe(x => member.SetValue(target, x));
		}
	}
}

/*
 * Builds pages for view models. A view model type maps to a view type, which is either registered
 * explicitly or read from an attribute on the view model and then cached. Each instance is
 * resolved from the container, with a parameterless constructor as the fallback. The view model is
 * built on a pool thread while the page is built on the calling thread, and that thread is pumped
 * until the view model is ready. The pair is then joined: navigation is wrapped, the optional
 * initialiser runs, Initialize completes, and only then does the page get its binding context.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using App.Utils;
using Resx;
using TelleTix.Core.Ioc;
using TelleTix.Core.Logging;
using TelleTix.Pages;
using Xamarin.Forms;

namespace TelleTix.Core.Mvvm
{
	public static partial class ViewFactory
	{
		/// <summary>
		/// Maps view model type to view type. Register overwrites an existing entry, while
		/// GetViewType adds one only when it is missing.
		/// </summary>
		private static readonly ConcurrentDictionary<Type, Type> TypeDictionary = new ConcurrentDictionary<Type, Type>();

		public static void Preload()
		{
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static void Register<TView, TViewModel>()
			where TView : class
			where TViewModel : class, IViewModel
		{
			TypeDictionary[typeof(TViewModel)] = typeof(TView);
		}

		public static Page CreatePageParallel<TViewModel>(Action<TViewModel, Page> initialiser = null)
			where TViewModel : class, IViewModel
		{
			// Started before the page is created, so building the view model overlaps building the
			// page on this thread.
			var vmTask = Task.Run(() => CreateViewModel<TViewModel>());

			var view = CreatePageImpl<TViewModel>();

			//pumping
			new PumpingSyncContext().Run(() => vmTask, default);

			//vmTask is already completed here
			var vm = vmTask.Result;

			Init(initialiser, vm, view);

			return view;
		}

		public static Page CreatePageParallel(Type viewModelType, Action<IViewModel, Page> initialiser = null)
		{
			// The view type is looked up before the view model task starts, so an unknown mapping
			// throws before any work is queued.
			Type viewType = GetViewType(viewModelType);
			var vmTask = Task.Run(() => CreateViewModel(viewModelType));

			var view = CreatePageImpl(viewType);

			//pumping
			new PumpingSyncContext().Run(() => vmTask, default);

			//vmTask is already completed here
			var vm = vmTask.Result;

			Init(initialiser, vm, view);

			return view;
		}

		/// <summary>
		/// Joins the view model to its page: it navigates through the page's stack, the
		/// initialiser hands it its data, it initialises, and the page binds to it.
		/// </summary>
		private static void Init<TViewModel>(Action<TViewModel, Page> initialiser, TViewModel vm, Page view)
			where TViewModel : class, IViewModel
		{
			vm.Navigation = new ViewModelNavigation(view.Navigation);
			initialiser?.Invoke(vm, view);
			// Initialize is pumped to completion on this thread, so the page is returned only
			// after the view model has finished initializing.
			new PumpingSyncContext().Run(vm.Initialize, default);
			// The binding context is set last, so bindings first see the view model after the
			// initialiser and Initialize have run.
			view.BindingContext = vm;
		}

		private static Page CreatePageImpl(Type t)
		{
			// A container result wins. Activator needs a public parameterless constructor and
			// throws if none exists.
			object obj = Resolver.Resolve(t) ?? Activator.CreateInstance(t);

			return obj as Page;
		}

		private static Page CreatePageImpl<TViewModel>()
			where TViewModel : class, IViewModel
		{
			return CreatePageImpl(GetViewType(typeof(TViewModel)));
		}

		private static IViewModel CreateViewModel(Type t)
		{
			object obj = Resolver.Resolve(t) ?? Activator.CreateInstance(t);

			return obj as IViewModel;
		}

		private static TViewModel CreateViewModel<TViewModel>()
			where TViewModel : class, IViewModel
		{
			TViewModel vm = Resolver.Resolve<TViewModel>();
			if (vm == null)
			{
				vm = Activator.CreateInstance(typeof(TViewModel)) as TViewModel;
			}

			return vm;
		}

		/// <summary>
		/// Returns the cached view type for the view model
		/// or reads it from the view model's register attribute and caches it
		/// </summary>
		private static Type GetViewType(Type viewModelType)
		{
			if (TypeDictionary.TryGetValue(viewModelType, out Type vt))
			{
				return vt;
			}

			var ti     = viewModelType.GetTypeInfo();
			var vattr  = ti.GetCustomAttribute<RegisterViewAttribite>(false);
			vt         = vattr?.ViewType;

			if (vt != null)
			{
				// TryAdd keeps any entry another thread added first; both come from the same
				// attribute, so the type returned is the same.
				TypeDictionary.TryAdd(viewModelType, vt);
				return vt;
			}

			// Reached when the type is neither registered nor carries the attribute.
			throw new InvalidOperationException($"Unknown View for ViewModel {viewModelType}");
		}
	}
}

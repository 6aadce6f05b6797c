using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace TelleTix.ViewModels
{
	/// <summary>
	/// A web step inside a flow (a bank's 3-D Secure page): shows Source until the page navigates
	/// to CallbackUri, then hides the browser and hands that address to Callback.
	/// </summary>
	public abstract class WebViewViewModel : DataViewModelBase
	{
		private readonly List<Func<Task>> _successCallbacks = new List<Func<Task>>();
		private WebViewSource _source;
		private bool _isVisible = true;
		private bool _callbackDone;

		public WebViewSource Source
		{
			get => _source;
			set => SetProperty(ref _source, value);
		}

		public bool IsVisible
		{
			get => _isVisible;
			set => SetProperty(ref _isVisible, value);
		}

		/// <summary>
		/// The address the site returns to when its step is over.
		/// </summary>
		public string CallbackUri { get; set; }

		protected abstract Task Callback(string uri);

		public void AddSuccessCallback(Func<Task> func)
		{
			if (func != null)
				_successCallbacks.Add(func);
		}

		public void AddSuccessCallback(List<Func<Task>> funcs)
		{
			if (funcs != null)
				_successCallbacks.AddRange(funcs);
		}

		protected Task GetSuccessCallback()
		{
			var tasks = _successCallbacks.Select(x => x?.Invoke()).Where(x => x != null).ToArray();
			return tasks.Length == 0 ? Task.CompletedTask : Task.WhenAll(tasks);
		}

		public async void OnNavigating(WebNavigatingEventArgs e)
		{
			if (string.IsNullOrEmpty(CallbackUri) || e.Url == null || !e.Url.StartsWith(CallbackUri, StringComparison.OrdinalIgnoreCase))
			{
				IsBusy = true;
				return;
			}

			// The return address is not loaded: the flow goes on in the app, once.
			e.Cancel = true;
			IsVisible = false;
			if (_callbackDone)
				return;
			_callbackDone = true;
			await Callback(e.Url).ConfigureAwait(true);
		}

		public void OnNavigated(WebNavigatedEventArgs e)
		{
			IsBusy = false;
		}

		/// <summary>
		/// The query of an address as names and raw values; an address without one gives none.
		/// </summary>
		protected static Dictionary<string, string> TryGetQs(string uri)
		{
			var res = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			var q = uri?.IndexOf('?') ?? -1;
			if (q < 0)
				return res;

			foreach (var pair in uri.Substring(q + 1).Split('#')[0].Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
			{
				var eq = pair.IndexOf('=');
				var name = eq < 0 ? pair : pair.Substring(0, eq);
				res[name] = eq < 0 ? "" : pair.Substring(eq + 1);
			}
			return res;
		}
	}
}

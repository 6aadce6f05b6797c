using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using TelleTix.Core.Ioc;
using TelleTix.Core.Mvvm;
using Xamarin.Forms;

namespace TelleTix.ViewModels
{
	/// <summary>
	/// A row of a list: its text, image and group, its context actions, and what a tap does
	/// (NavigateCommand, which runs Navigate unless the owner sets another command).
	/// </summary>
	public abstract class ListItemBase : ContextActionItem, IHaveNavigateCommand
	{
		/// <summary>
		/// How long the rows' downloaded images are kept.
		/// </summary>
		public static readonly TimeSpan DefaultImageCacheDuration = TimeSpan.FromDays(7);

		/// <summary>
		/// For images that never change (a group's, a section's, an operator's).
		/// </summary>
		public static readonly TimeSpan ForeverImageCacheDuration = TimeSpan.MaxValue;

		/// <summary>
		/// How long this row's image is kept (the cells bind it).
		/// </summary>
		public TimeSpan ImageCacheDuration { get; set; } = DefaultImageCacheDuration;

		/// <summary>
		/// Run by the row's image when it fails to load (ListItemCachedImage binds it).
		/// </summary>
		public ICommand ImageLoadErrorCommand { get; set; }

		/// <summary>
		/// The navigation of the page shown now.
		/// </summary>
		public static ViewModelNavigation Navigation => Resolver.Resolve<ViewModelNavigation>();

		private string _text;
		private ImageSource _imagePath;
		private string _group;
		private ICommand _navigateCommand;

		protected ListItemBase()
		{
			_navigateCommand = new Command(async () => await Navigate().ConfigureAwait(false));
		}

		public string Text
		{
			get => _text;
			set => SetProperty(ref _text, value);
		}

		public ImageSource ImagePath
		{
			get => _imagePath;
			set => SetProperty(ref _imagePath, value);
		}

		/// <summary>
		/// The list groups rows by this key; null or empty puts a row in the unnamed group.
		/// </summary>
		public string Group
		{
			get => _group;
			set => SetProperty(ref _group, value);
		}

		public ICommand NavigateCommand
		{
			get => _navigateCommand;
			set => SetProperty(ref _navigateCommand, value);
		}

		/// <summary>
		/// What a tap does; a row without a target does nothing.
		/// </summary>
		protected virtual Task Navigate()
		{
			return Task.CompletedTask;
		}

		public override bool Equals(object obj)
		{
			return obj is ListItemBase to && Equals(to);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private bool Equals(ListItemBase to)
		{
			return _text == to._text && Equals(_imagePath, to._imagePath) && _group == to._group;
		}

		/// <summary>
		/// Constant, as the compared fields are settable.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}
	}
}

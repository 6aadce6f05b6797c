// Stand-in for Xamarin.FFImageLoading.Forms: the cached image view with its bindable properties.
// Decoding and drawing are the platform renderer's part; the static cache call hands on to
// ImageService.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using FFImageLoading.Cache;
using FFImageLoading.Work;
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public class CachedImage : View
    {
        public static readonly BindableProperty SourceProperty = Create<ImageSource>(nameof(Source));
        public static readonly BindableProperty AspectProperty = Create(nameof(Aspect), Aspect.AspectFit);
        public static readonly BindableProperty TransformationsProperty = BindableProperty.Create(nameof(Transformations),
            typeof(List<ITransformation>), typeof(CachedImage), defaultValueCreator: _ => new List<ITransformation>());
        public static readonly BindableProperty CacheDurationProperty = Create<TimeSpan?>(nameof(CacheDuration));
        public static readonly BindableProperty CacheTypeProperty = Create<CacheType?>(nameof(CacheType));
        public static readonly BindableProperty LoadingPriorityProperty = Create(nameof(LoadingPriority), LoadingPriority.Normal);
        public static readonly BindableProperty LoadingPlaceholderProperty = Create<ImageSource>(nameof(LoadingPlaceholder));
        public static readonly BindableProperty ErrorPlaceholderProperty = Create<ImageSource>(nameof(ErrorPlaceholder));
        public static readonly BindableProperty LoadingDelayProperty = Create<int?>(nameof(LoadingDelay));
        public static readonly BindableProperty RetryCountProperty = Create(nameof(RetryCount), 3);
        public static readonly BindableProperty RetryDelayProperty = Create(nameof(RetryDelay), 250);
        public static readonly BindableProperty DownsampleToViewSizeProperty = Create(nameof(DownsampleToViewSize), false);
        public static readonly BindableProperty BitmapOptimizationsProperty = Create<bool?>(nameof(BitmapOptimizations));
        public static readonly BindableProperty SuccessCommandProperty = Create<ICommand>(nameof(SuccessCommand));
        public static readonly BindableProperty ErrorCommandProperty = Create<ICommand>(nameof(ErrorCommand));

        private static BindableProperty Create<T>(string name, T defaultValue = default)
            => BindableProperty.Create(name, typeof(T), typeof(CachedImage), defaultValue);

        /// <summary>Raised when a downloaded image has been written to the disk cache.</summary>
        public event EventHandler<CachedImageEvents.FileWriteFinishedEventArgs> FileWriteFinished;

        [TypeConverter(typeof(ImageSourceConverter))]
        public ImageSource Source { get => (ImageSource)GetValue(SourceProperty); set => SetValue(SourceProperty, value); }
        public Aspect Aspect { get => (Aspect)GetValue(AspectProperty); set => SetValue(AspectProperty, value); }
        public List<ITransformation> Transformations { get => (List<ITransformation>)GetValue(TransformationsProperty); set => SetValue(TransformationsProperty, value); }
        public TimeSpan? CacheDuration { get => (TimeSpan?)GetValue(CacheDurationProperty); set => SetValue(CacheDurationProperty, value); }
        public CacheType? CacheType { get => (CacheType?)GetValue(CacheTypeProperty); set => SetValue(CacheTypeProperty, value); }
        public LoadingPriority LoadingPriority { get => (LoadingPriority)GetValue(LoadingPriorityProperty); set => SetValue(LoadingPriorityProperty, value); }
        [TypeConverter(typeof(ImageSourceConverter))]
        public ImageSource LoadingPlaceholder { get => (ImageSource)GetValue(LoadingPlaceholderProperty); set => SetValue(LoadingPlaceholderProperty, value); }
        [TypeConverter(typeof(ImageSourceConverter))]
        public ImageSource ErrorPlaceholder { get => (ImageSource)GetValue(ErrorPlaceholderProperty); set => SetValue(ErrorPlaceholderProperty, value); }
        public int? LoadingDelay { get => (int?)GetValue(LoadingDelayProperty); set => SetValue(LoadingDelayProperty, value); }
        public int RetryCount { get => (int)GetValue(RetryCountProperty); set => SetValue(RetryCountProperty, value); }
        public int RetryDelay { get => (int)GetValue(RetryDelayProperty); set => SetValue(RetryDelayProperty, value); }
        public bool DownsampleToViewSize { get => (bool)GetValue(DownsampleToViewSizeProperty); set => SetValue(DownsampleToViewSizeProperty, value); }
        public bool? BitmapOptimizations { get => (bool?)GetValue(BitmapOptimizationsProperty); set => SetValue(BitmapOptimizationsProperty, value); }
        public ICommand SuccessCommand { get => (ICommand)GetValue(SuccessCommandProperty); set => SetValue(SuccessCommandProperty, value); }
        public ICommand ErrorCommand { get => (ICommand)GetValue(ErrorCommandProperty); set => SetValue(ErrorCommandProperty, value); }

        /// <summary>Drops the cached copies of a URI or file source from the given caches.</summary>
        public static Task InvalidateCache(ImageSource source, CacheType cacheType, bool removeSimilar = false)
        {
            string key = source switch
            {
                UriImageSource u => u.Uri?.ToString(),
                FileImageSource f => f.File,
                _ => null
            };
            return key == null ? Task.CompletedTask : ImageService.Instance.InvalidateCacheEntryAsync(key, cacheType, removeSimilar);
        }
    }

    public static class CachedImageEvents
    {
        public class FileWriteFinishedEventArgs : EventArgs
        {
            public FileWriteFinishedEventArgs(FileWriteInfo fileWriteInfo) => FileWriteInfo = fileWriteInfo;

            public FileWriteInfo FileWriteInfo { get; }
        }
    }
}

namespace FFImageLoading.Forms.Platform
{
    public static class CachedImageRenderer
    {
        /// <summary>The image renderer is the platform's; nothing to set up on this host.</summary>
        public static void Init(bool? enableFastRenderer)
        {
        }
    }
}

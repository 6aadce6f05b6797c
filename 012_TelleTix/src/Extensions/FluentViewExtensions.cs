using System;
using FFImageLoading.Forms;
using FFImageLoading.Work;
using Xamarin.Forms;

namespace App.Core.Extensions
{
    /// <summary>
    /// Bindings and image transformations set in line while a view is built; each returns the
    /// object it was given.
    /// </summary>
    public static class FluentViewExtensions
    {
        /// <summary>
        /// Binds the property to the path of the binding context, through the converter the
        /// function gives for this object and in the string format, when given.
        /// </summary>
        public static T Bind<T>(this T self, BindableProperty property, string path, Func<T, IValueConverter> converter = null, string stringFormat = null)
            where T : BindableObject
        {
            self.SetBinding(property, new Binding(path, converter: converter?.Invoke(self), stringFormat: stringFormat));
            return self;
        }

        public static T Transform<T>(this T image, ITransformation transformation)
            where T : CachedImage
        {
            image.Transformations.Add(transformation);
            return image;
        }
    }
}

using System;

namespace TelleTix.Core
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// Runs the action on the object and hands the object on, so changes can be chained.
        /// </summary>
        public static T Apply<T>(this T obj, Action<T> action)
        {
            action(obj);
            return obj;
        }
    }
}

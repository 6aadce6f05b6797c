using System;

namespace TelleTix.Core.Ioc
{
    /// <summary>
    /// The app-wide entry to the IoC container, set once at start-up (UnityConfig).
    /// </summary>
    public static class Resolver
    {
        private static volatile IResolver _resolver;

        public static bool IsSet => _resolver != null;

        public static void SetResolver(IResolver resolver)
        {
            _resolver = resolver;
        }

        public static T Resolve<T>() where T : class
        {
            return Current.Resolve<T>();
        }

        public static object Resolve(Type type)
        {
            return Current.Resolve(type);
        }

        public static bool IsRegistered(Type type)
        {
            return Current.IsRegistered(type);
        }

        public static bool IsRegistered<T>() where T : class
        {
            return Current.IsRegistered<T>();
        }

        private static IResolver Current => _resolver ?? throw new InvalidOperationException("The resolver is not set yet.");
    }
}

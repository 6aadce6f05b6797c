using System;

using TinyIoC;

using TelleTix.Core.Ioc;

namespace App.Core.Ioc
{
    /// <summary>
    /// Resolver for TinyIoC
    /// </summary>
    public class TinyResolver : IResolver
    {
        /// <summary>
        /// Every resolution goes through this container; registrations made on it after
        /// construction are also visible.
        /// </summary>
        private readonly TinyIoCContainer container;

        /// <summary>
        /// Constructor with DI for TinyIoCContainer
        /// </summary>
        /// <param name="container"></param>
        public TinyResolver(TinyIoCContainer container)
        {
            this.container = container;
        }

        /// <summary>
        /// Resolves instance from the container
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns>Resolved instance, or null if no matching type has been registered</returns>
        public T Resolve<T>() where T : class
        {
            try
            {
                // Resolution failures caused by a throwing constructor surface as that inner
                // exception; a type that simply cannot be resolved yields null.
                return container.Resolve<T>();
            }
            catch (TinyIoCResolutionException ex)
            {
                if (ex.InnerException != null)
                    throw ex.InnerException;

                return null;
            }
        }

        /// <summary>
        /// Resolves instance by Type from the container
        /// </summary>
        /// <typeparam name="type"></typeparam>
        /// <returns>Resolved instance, or null if no matching type has been registered</returns>
        public object Resolve(Type type)
        {
            try
            {
                // Mirrors the generic overload: an inner failure rethrows, an unresolvable type
                // gives null.
                return container.Resolve(type);
            }
            catch (TinyIoCResolutionException ex)
            {
                if (ex.InnerException != null)
                    throw ex.InnerException;

                return null;
            }
        }

        /// <summary>
        /// Checks if type is registered in the container
        /// </summary>
        /// <typeparam name="type"></typeparam>
        /// <returns></returns>
        public bool IsRegistered(Type type)
        {
            // CanResolve can also report true for concrete types never registered, since TinyIoC
            // can build those.
            return container.CanResolve(type);
        }

        /// <summary>
        /// Checks if type is registered in the container
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public bool IsRegistered<T>() where T : class
        {
            return container.CanResolve<T>();
        }
    }
}

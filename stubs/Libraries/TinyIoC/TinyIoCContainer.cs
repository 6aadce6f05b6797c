// Stand-in for the TinyIoC container (a source-only library no registry here serves): the
// registration and resolution members the app calls, written from its callers. The in-tree
// enums of the TinyIoC namespace stay in 002_App/src/TinyIoC; the container does not need them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace TinyIoC
{
    /// <summary>
    /// Arguments by name handed to a factory registration (the app passes none).
    /// </summary>
    public sealed class NamedParameterOverloads : Dictionary<string, object>
    {
        public static readonly NamedParameterOverloads Default = new NamedParameterOverloads();
    }

    public class TinyIoCResolutionException : Exception
    {
        public TinyIoCResolutionException(Type type)
            : base("Unable to resolve type: " + type.FullName)
        {
        }

        public TinyIoCResolutionException(Type type, Exception innerException)
            : base("Unable to resolve type: " + type.FullName, innerException)
        {
        }
    }

    /// <summary>
    /// Maps types to what builds them. A type registered against an interface or abstract class is
    /// a singleton by default, any other type gets a new instance per resolve; factories run on
    /// every resolve. A concrete type that was never registered is built through its public
    /// constructor with the most parameters the container can supply.
    /// </summary>
    public sealed class TinyIoCContainer
    {
        private readonly Dictionary<Type, RegisterOptions> _registrations = new Dictionary<Type, RegisterOptions>();

        public RegisterOptions Register<TRegister>() where TRegister : class
        {
            return Add(typeof(TRegister), new RegisterOptions(this, typeof(TRegister), null, null, false));
        }

        public RegisterOptions Register<TRegister, TImplementation>()
            where TRegister : class
            where TImplementation : class, TRegister
        {
            var byContract = typeof(TRegister).IsInterface || typeof(TRegister).IsAbstract;
            return Add(typeof(TRegister), new RegisterOptions(this, typeof(TImplementation), null, null, byContract));
        }

        /// <summary>
        /// Every resolve returns this instance.
        /// </summary>
        public RegisterOptions Register<TRegister>(TRegister instance) where TRegister : class
        {
            return Add(typeof(TRegister), new RegisterOptions(this, typeof(TRegister), null, instance, true));
        }

        public RegisterOptions Register<TRegister>(Func<TinyIoCContainer, NamedParameterOverloads, TRegister> factory)
            where TRegister : class
        {
            return Add(typeof(TRegister), new RegisterOptions(this, typeof(TRegister), (c, n) => factory(c, n), null, false));
        }

        private RegisterOptions Add(Type type, RegisterOptions options)
        {
            lock (_registrations)
            {
                _registrations[type] = options;
            }

            return options;
        }

        public T Resolve<T>() where T : class
        {
            return (T) Resolve(typeof(T));
        }

        public object Resolve(Type type)
        {
            var registration = Find(type);
            if (registration != null)
            {
                return registration.GetObject();
            }

            if (!IsConstructible(type))
            {
                throw new TinyIoCResolutionException(type);
            }

            return Construct(type);
        }

        public bool CanResolve<T>() where T : class
        {
            return CanResolve(typeof(T));
        }

        public bool CanResolve(Type type)
        {
            return CanResolve(type, new HashSet<Type>());
        }

        private bool CanResolve(Type type, HashSet<Type> visiting)
        {
            if (Find(type) != null)
            {
                return true;
            }

            if (!IsConstructible(type) || !visiting.Add(type))
            {
                return false;
            }

            try
            {
                return type.GetConstructors().Any(c => c.GetParameters().All(p => p.IsOptional || CanResolve(p.ParameterType, visiting)));
            }
            finally
            {
                visiting.Remove(type);
            }
        }

        private RegisterOptions Find(Type type)
        {
            lock (_registrations)
            {
                return _registrations.TryGetValue(type, out var registration) ? registration : null;
            }
        }

        private static bool IsConstructible(Type type)
        {
            return type.IsClass && !type.IsAbstract && type != typeof(string) && !type.ContainsGenericParameters;
        }

        private object Construct(Type type)
        {
            foreach (var ctor in type.GetConstructors().OrderByDescending(c => c.GetParameters().Length))
            {
                var parameters = ctor.GetParameters();
                if (!parameters.All(p => p.IsOptional || CanResolve(p.ParameterType)))
                {
                    continue;
                }

                var args = parameters
                    .Select(p => !p.IsOptional || CanResolve(p.ParameterType) ? Resolve(p.ParameterType) : p.DefaultValue)
                    .ToArray();
                try
                {
                    return ctor.Invoke(args);
                }
                catch (TargetInvocationException ex)
                {
                    throw new TinyIoCResolutionException(type, ex.InnerException);
                }
            }

            throw new TinyIoCResolutionException(type);
        }

        public sealed class RegisterOptions
        {
            private readonly TinyIoCContainer _container;
            private readonly Type _implementation;
            private readonly Func<TinyIoCContainer, NamedParameterOverloads, object> _factory;
            private readonly object _lock = new object();
            private bool _singleton;
            private object _instance;

            internal RegisterOptions(TinyIoCContainer container, Type implementation,
                Func<TinyIoCContainer, NamedParameterOverloads, object> factory, object instance, bool singleton)
            {
                _container = container;
                _implementation = implementation;
                _factory = factory;
                _instance = instance;
                _singleton = singleton;
            }

            public RegisterOptions AsSingleton()
            {
                _singleton = true;
                return this;
            }

            public RegisterOptions AsMultiInstance()
            {
                _singleton = false;
                _instance = null;
                return this;
            }

            internal object GetObject()
            {
                if (!_singleton)
                {
                    return Create();
                }

                lock (_lock)
                {
                    return _instance ?? (_instance = Create());
                }
            }

            private object Create()
            {
                if (_factory == null)
                {
                    return _container.Construct(_implementation);
                }

                try
                {
                    return _factory(_container, NamedParameterOverloads.Default);
                }
                catch (TinyIoCResolutionException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    throw new TinyIoCResolutionException(_implementation, ex);
                }
            }
        }
    }

    public static class TypeExtensions
    {
        /// <summary>
        /// The generic method of that name whose generic arguments and parameter types fit,
        /// made with those generic arguments; null when none fits.
        /// </summary>
        public static MethodInfo GetGenericMethod(this Type sourceType, BindingFlags bindingFlags, string methodName,
            Type[] genericTypes, Type[] parameterTypes)
        {
            foreach (var method in sourceType.GetMethods(bindingFlags))
            {
                if (method.Name != methodName || !method.IsGenericMethodDefinition ||
                    method.GetGenericArguments().Length != genericTypes.Length)
                {
                    continue;
                }

                MethodInfo made;
                try
                {
                    made = method.MakeGenericMethod(genericTypes);
                }
                catch (ArgumentException)
                {
                    continue;
                }

                if (made.GetParameters().Select(p => p.ParameterType).SequenceEqual(parameterTypes))
                {
                    return made;
                }
            }

            return null;
        }
    }
}

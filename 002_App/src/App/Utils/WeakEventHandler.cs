using System;
using System.Reflection;

namespace App.Utils
{
    /// <summary>
    /// Wraps an event handler so that the event holds its target only weakly: the wrapper calls
    /// the handler while the target lives, and once the target has been collected it calls the
    /// given unsubscribe action with itself, so the event lets go of it. Handlers on static
    /// methods are always called.
    /// </summary>
    public static class WeakEventHandler
    {
        public static EventHandler Wrap(EventHandler handler, Action<EventHandler> unsubscribe)
        {
            var weak = new WeakMethod(handler);
            EventHandler wrapper = null;
            wrapper = (s, e) =>
            {
                if (!weak.Invoke(s, e))
                {
                    unsubscribe(wrapper);
                }
            };
            return wrapper;
        }

        public static EventHandler<TArgs> Wrap<TArgs>(EventHandler<TArgs> handler, Action<EventHandler<TArgs>> unsubscribe)
        {
            var weak = new WeakMethod(handler);
            EventHandler<TArgs> wrapper = null;
            wrapper = (s, e) =>
            {
                if (!weak.Invoke(s, e))
                {
                    unsubscribe(wrapper);
                }
            };
            return wrapper;
        }

        /// <summary>
        /// The source is passed to the unsubscribe action, so that action need not capture it;
        /// the source is held weakly as well.
        /// </summary>
        public static EventHandler<TArgs> Wrap<TArgs, TSource>(EventHandler<TArgs> handler, TSource source,
            Action<TSource, EventHandler<TArgs>> unsubscribe) where TSource : class
        {
            var weak = new WeakMethod(handler);
            var weakSource = new WeakReference<TSource>(source);
            EventHandler<TArgs> wrapper = null;
            wrapper = (s, e) =>
            {
                if (!weak.Invoke(s, e) && weakSource.TryGetTarget(out var src))
                {
                    unsubscribe(src, wrapper);
                }
            };
            return wrapper;
        }

        /// <summary>
        /// For event types other than EventHandler (such as NotifyCollectionChangedEventHandler):
        /// the delegate must take (object sender, TArgs e).
        /// </summary>
        public static TDelegate Wrap<TDelegate>(TDelegate handler, Action<TDelegate> unsubscribe) where TDelegate : Delegate
        {
            var argsType = typeof(TDelegate).GetMethod("Invoke").GetParameters()[1].ParameterType;
            var relay = (IRelay) Activator.CreateInstance(typeof(Relay<>).MakeGenericType(argsType), new WeakMethod(handler));
            var wrapper = (TDelegate) Delegate.CreateDelegate(typeof(TDelegate), relay, relay.GetType().GetMethod(nameof(Relay<object>.Invoke)));
            relay.Unsubscribe = () => unsubscribe(wrapper);
            return wrapper;
        }

        private interface IRelay
        {
            Action Unsubscribe { set; }
        }

        private sealed class Relay<TArgs> : IRelay
        {
            private readonly WeakMethod _weak;

            public Relay(WeakMethod weak)
            {
                _weak = weak;
            }

            public Action Unsubscribe { private get; set; }

            public void Invoke(object sender, TArgs e)
            {
                if (!_weak.Invoke(sender, e))
                {
                    Unsubscribe();
                }
            }
        }

        private sealed class WeakMethod
        {
            private readonly WeakReference _target;
            private readonly MethodInfo _method;

            public WeakMethod(Delegate handler)
            {
                _method = handler.Method;
                _target = handler.Target == null ? null : new WeakReference(handler.Target);
            }

            /// <summary>
            /// Calls the handler; false when its target is gone.
            /// </summary>
            public bool Invoke(object sender, object e)
            {
                object target = null;
                if (_target != null)
                {
                    target = _target.Target;
                    if (target == null)
                    {
                        return false;
                    }
                }

                try
                {
                    _method.Invoke(target, new[] { sender, e });
                }
                catch (TargetInvocationException ex) when (ex.InnerException != null)
                {
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                }

                return true;
            }
        }
    }
}

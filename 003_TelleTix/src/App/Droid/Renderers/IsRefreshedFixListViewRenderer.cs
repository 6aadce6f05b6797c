/*
 * List view renderer that restores the swipe-to-refresh indicator after attachment and can close
 * open context actions on request. Each instance subscribes to the "MyCloseContextActions" message
 * from AppModel at construction and unsubscribes on disposal. When the message arrives during an
 * active action mode, it calls Icu.CloseContextActions through reflection on the list's wrapped
 * adapter.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using App.Core.Model;
using TelleTix;
using TelleTix.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.Platform.Android;
using Xamarin.Essentials;
using App.Droid.Extensions;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.ListView), typeof(App.Droid.Renderers.IsRefreshedFixListViewRenderer))]

namespace App.Droid.Renderers
{
    public class IsRefreshedFixListViewRenderer : ListViewRenderer
    {
        /// <summary>
        /// Guards against a second Dispose running the unsubscribe and base disposal again.
        /// </summary>
        private bool _disposed;
        public IsRefreshedFixListViewRenderer(Context context) : base(context)
        {
            MessagingCenter.Subscribe<AppModel>(this, "MyCloseContextActions", (lva) =>
            {
                MyCloseContextActions();
            });
        }

        void MyCloseContextActions()
        {
            try
            {
                // Only a HeaderViewListAdapter is handled; any other adapter, or any exception,
                // leaves context actions untouched.
                var myAdapter = Control?.Adapter as HeaderViewListAdapter;
                if (myAdapter?.WrappedAdapter != null)
                {
                    if (Xamarin.Essentials.Platform.CurrentActivity is AppMainActivity p && p.ActionModeRunning)
                        SendMethod.Value?.Invoke(null, new object[] { myAdapter.WrappedAdapter, "Xamarin.CloseContextActions" });
                }
            }
            catch
            {
                //Do Nothing
            }
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            if (Control?.Parent is SwipeRefreshLayout refresh)
            {
                // The refresh state is set after the current message is handled, and skipped if
                // the layout was disposed in the meantime.
                refresh.Post(() =>
                {
                    if (refresh.IsDisposed())
                        return;
                    refresh.Refreshing = Element.IsRefreshing;                    
                });
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (_disposed)
                return;

            _disposed = true;

            if (disposing)
            {
                MessagingCenter.Unsubscribe<AppModel>(this, "MyCloseContextActions");
            }


            base.Dispose(disposing);
        }

        /// <summary>
        /// PublicationOnly lets concurrent first readers each build the MethodInfo, with the first
        /// finished result kept.
        /// </summary>
        private static readonly Lazy<MethodInfo> SendMethod = new Lazy<MethodInfo>(() => Reflect.Method(() => Icu.CloseContextActions(null)), LazyThreadSafetyMode.PublicationOnly);
    }

    public static class Reflect
    {
        public static MethodInfo Method(Expression<Action> x)
        {
            return MethodCallExpression(x).Method;
        }

        public static MethodCallExpression MethodCallExpression(LambdaExpression x)
        {
            if (x == null)
                throw new ArgumentNullException("x");

            Expression expression = x.Body;
            var unaryExpression = expression as UnaryExpression;
            // A unary wrapper such as a conversion is stripped; a body that is still not a method
            // call throws InvalidCastException on the cast.
            if (unaryExpression != null)
                expression = unaryExpression.Operand;

            return (MethodCallExpression)expression;
        }
    }
}

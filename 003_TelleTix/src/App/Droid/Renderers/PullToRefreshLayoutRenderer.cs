/*
 * Renders PullToRefreshLayout on Android as a SwipeRefreshLayout that implements the renderer
 * interfaces itself and hosts the renderer of the element's Content as its child. SetElement wires
 * the element and builds the child renderer. On first use it also creates the VisualElementTracker
 * and registers itself as refresh listener. Element property changes then flow through
 * HandlePropertyChanged into content, enabled, refreshing and colour updates. A swipe runs the
 * element's RefreshCommand, and CanChildScrollUp inspects the hosted views so a swipe refreshes
 * only when the content is at its top. Dispose unhooks the element and releases the child renderer
 * and tracker.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using App.Controls;
using AndroidX.SwipeRefreshLayout.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using App.Droid.Renderers;

[assembly: Xamarin.Forms.ExportRenderer(typeof(App.Controls.PullToRefreshLayout), typeof(App.Droid.Renderers.PullToRefreshLayoutRenderer))]

namespace App.Droid.Renderers
{
    public class PullToRefreshLayoutRenderer : SwipeRefreshLayout, IVisualElementRenderer, IRegisterable, SwipeRefreshLayout.IOnRefreshListener
    {
        /// <summary>
        /// Set once the tracker and refresh listener exist. Dispose resets it so a reused renderer
        /// wires them again.
        /// </summary>
        bool init;
        /// <summary>
        /// Renderer of the current Content, whose view is this layout's child. It is null until
        /// content exists and again after Dispose.
        /// </summary>
        IVisualElementRenderer packed;
        /// <summary>
        /// Cache for the Platform.RendererProperty value found by reflection.
        /// </summary>
        BindableProperty rendererProperty;
        /// <summary>
        /// Backing value for Refreshing, held apart from the base property.
        /// </summary>
        bool refreshing;

        public PullToRefreshLayoutRenderer(Context context) : base(context)
        {
        }

        public event EventHandler<VisualElementChangedEventArgs> ElementChanged;

        public event EventHandler<PropertyChangedEventArgs> ElementPropertyChanged;

        public static void Init()
        {
            var temp = DateTime.Now;
        }

        public void SetElement(VisualElement element)
        {
            var oldElement = Element;
            // The old element is unhooked first so it no longer drives this renderer.
            if (oldElement != null)
            {
                oldElement.PropertyChanged -= HandlePropertyChanged;
            }
            Element = element;
            if (Element != null)
            {
                UpdateContent();
                Element.PropertyChanged += HandlePropertyChanged;
            }
            if (!init)
            {
                init = true;
                Tracker = new VisualElementTracker(this);
                SetOnRefreshListener(this);
            }
            // Brings the native colours, refreshing state and enabled flag in line with the new
            // element.
            UpdateColors();
            UpdateIsRefreshing();
            UpdateIsSwipeToRefreshEnabled();

            ElementChanged?.Invoke(this, new VisualElementChangedEventArgs(oldElement, Element));
        }

        void UpdateContent()
        {
            // Without content there is nothing to host, and any previous child view stays in
            // place.
            if (RefreshView.Content == null)
            {
                return;
            }

            if (packed != null)
            {
                RemoveView(packed.View);

            }

            // A new renderer is created on every call. The old child view was removed just above,
            // so only one child remains.
            packed = Xamarin.Forms.Platform.Android.Platform.CreateRendererWithContext(RefreshView.Content, Context);


            // Registers the new renderer on the content through the reflected property so platform
            // lookups of the content's renderer find it. An exception here is ignored, and the
            // view is still added.
            try
            {
                //Xamarin.Forms.Platform.Android.Platform.SetOrCreateRenderer - does not fit - cannot find previous renderer (sometimes)
                RefreshView.Content.SetValue(RendererProperty, packed);
            }
            catch (System.Exception e)
            {
                // swallow. rumors of "already a renderer there" exception
            }

            AddView(packed.View);
        }

        BindableProperty RendererProperty
        {
            get
            {
                if (rendererProperty != null)
                {
                    return rendererProperty;
                }
                // Reads the static RendererProperty field of the Xamarin.Forms Android Platform
                // type, public or not. The result is cached, so the lookup repeats only after
                // Dispose clears it.
                var fi = Type.GetType("Xamarin.Forms.Platform.Android.Platform, Xamarin.Forms.Platform.Android")
                    .GetField("RendererProperty", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                var value = fi.GetValue(null);
                rendererProperty = value as BindableProperty;
                return rendererProperty;
            }
        }

        void UpdateColors()
        {
            if (RefreshView == null)
            {
                return;
            }
            // Colours are converted to ARGB ints for the native API.
            this.SetColorSchemeColors((int)RefreshView.RefreshColor.ToAndroid());
            SetProgressBackgroundColorSchemeColor((int)RefreshView.RefreshBackgroundColor.ToAndroid());
        }

        public override bool Refreshing
        {
            get => refreshing;
            set
            {
                try
                {
                    // Order matters. The local value is stored first, the element is written only
                    // if it differs, and the base only if it differs. This way an element change
                    // that comes back through UpdateIsRefreshing stops without looping.
                    refreshing = value;
                    if (RefreshView != null && RefreshView.IsRefreshing != refreshing)
                    {
                        RefreshView.IsRefreshing = refreshing;
                    }
                    if (base.Refreshing == refreshing) return;
                    base.Refreshing = refreshing;
                }catch(System.Exception e)
                {
                    // swallow Java.Lang.NullPointerException 
                }
            }
        }

        void UpdateIsRefreshing()
        {
            Refreshing = RefreshView.IsRefreshing;
        }

        void UpdateIsSwipeToRefreshEnabled()
        {
            Enabled = RefreshView.IsPullToRefreshEnabled;
        }

        public override bool CanChildScrollUp()
        {
            // packed must be set here. True means a downward swipe scrolls the content; false lets
            // it start a refresh.
            return CanScrollUp(packed.View);
        }

        bool CanScrollUp(Android.Views.View view)
        {
            // Non-container views, and scroll containers on API 16 or later, fall back to
            // SwipeRefreshLayout's own check.
            if (!(view is ViewGroup vg))
            {
                return base.CanChildScrollUp();
            }

            if ((int)Android.OS.Build.VERSION.SdkInt >= 16 && vg.IsScrollContainer)
            {
                return base.CanChildScrollUp();
            }

            // the ViewGroup is not scrollable, need to check visible elements
            for (int i = 0; i < vg.ChildCount; i++)
            {
                // Children are inspected in order, and the first one of a recognised kind decides
                // the result. Nested SwipeRefreshLayouts and plain containers are searched
                // recursively, and their answer is returned as is.
                var child = vg.GetChildAt(i);

                if (child is AbsListView lv)
                {
                    // we have a listview - work with it
                    try
                    {
                        // Nested scrolling is switched off every time this check reaches a list.
                        lv.NestedScrollingEnabled = false;
                    }catch(System.Exception e)
                    {
                        // swallow. AbsListView.setNestedScrollingEnabled - not supported on 22
                    }

                    // With any rotation set on the element, the end of the list is checked instead
                    // of its start. Refresh is allowed only when the final item is visible, its
                    // Bottom equals the list's Bottom, and no visible swipe cell is open.
                    if (Element.Rotation != 0)
                    {
                        if (lv.LastVisiblePosition == lv.Count - 1)
                        {
                            var lastViewHolder = lv.GetChildAt(lv.LastVisiblePosition - lv.FirstVisiblePosition);
                            if (lastViewHolder != null)
                            {
                                if (lastViewHolder.Bottom - lv.Bottom == 0)
                                {
                                    if (IsCellSwipeViewOpen(lastViewHolder))
                                        return true;

                                    for (var j = lv.FirstVisiblePosition; j < lv.LastVisiblePosition - 1; ++j)
                                    {
                                        var viewHolder = lv.GetChildAt(lv.LastVisiblePosition - j);
                                        if (IsCellSwipeViewOpen(viewHolder))
                                            return true;
                                    }

                                    return false;
                                }

                                // The last row is not flush with the list's Bottom, so the content
                                // is treated as scrollable.
                                return true;
                            }

                        }

                    }
                    else
                    {
                        // Unrotated, refresh is allowed only when item 0 is visible with Top
                        // exactly 0. A Top of -12 means partly scrolled, so true blocks the
                        // refresh. A missing first child counts as not scrollable.
                        if (lv.FirstVisiblePosition == 0)
                        {
                            var firstViewHolder = lv.GetChildAt(0);

                            return firstViewHolder != null && firstViewHolder.Top != 0;
                        }
                    }

                    // Any other list position counts as scrolled, including a rotated list whose
                    // last item is not visible.
                    return true;
                }


                // we have a scrollview - use only scrollView related
                if (child is Android.Widget.ScrollView sv)
                {
                    // ScrollView and WebView use only their vertical offset: 0 means at the top
                    // and allows refresh.
                    return sv.ScrollY > 0;
                }

                // we have a webview - use the only scrollY instead nested scroll??
                if (child is Android.Webkit.WebView wv)
                {
                    return wv.ScrollY > 0;
                }

                if (child is SwipeRefreshLayout)
                {
                    return CanScrollUp(child as ViewGroup);
                }

                //no, it's just a container
                if (child is ViewGroup cvg)
                    return CanScrollUp(cvg);
            }

            // No child of a recognised kind, or no children at all, means nothing can scroll, so a
            // swipe refreshes.
            return false;
        }

        bool IsCellSwipeViewOpen(Android.Views.View v)
        {
            var swipeView = FindSwipeView(v);
            // True only when a SwipeViewRenderer is found and its element reports IsOpen.
            return swipeView?.Element is ISwipeViewController s && s.IsOpen;
        }

        static SwipeViewRenderer FindSwipeView(Android.Views.View v)
        {
            // Depth-first. The first child that is a ViewGroup is searched and its result returned
            // even when null, so later siblings are not examined.
            if (v is ViewGroup vg)
            {
                for (var i = 0; i < vg.ChildCount; ++i)
                {
                    Android.Views.View child = vg.GetChildAt(i);

                    if (child is SwipeViewRenderer svRenderer)
                        return svRenderer;

                    if (child is ViewGroup childVg)
                        return FindSwipeView(childVg);
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the xamarin element that this object is rendering.
        /// </summary>
        public PullToRefreshLayout RefreshView => (PullToRefreshLayout)Element;

        #region implemented abstract members of IOnRefreshListener

        public void OnRefresh()
        {
            // A null view, a null command or CanExecute returning false means the pull does
            // nothing. The same parameter goes to CanExecute and Execute.
            if (RefreshView?.RefreshCommand?.CanExecute(RefreshView?.RefreshCommandParameter) ?? false)
            {
                RefreshView.RefreshCommand.Execute(RefreshView?.RefreshCommandParameter);
            }
        }

        #endregion

        void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Content is matched by its literal name; the other properties by their bindable
            // property names.
            if (e.PropertyName == "Content")
            {
                UpdateContent();
            }
            else if (e.PropertyName == PullToRefreshLayout.IsPullToRefreshEnabledProperty.PropertyName)
            {
                UpdateIsSwipeToRefreshEnabled();
            }
            else if (e.PropertyName == PullToRefreshLayout.IsRefreshingProperty.PropertyName)
            {
                UpdateIsRefreshing();
            }
            else if (e.PropertyName == PullToRefreshLayout.RefreshColorProperty.PropertyName)
            {
                UpdateColors();
            }
            else if (e.PropertyName == PullToRefreshLayout.RefreshBackgroundColorProperty.PropertyName)
            {
                UpdateColors();
            }
        }

        #region IVisualElementRenderer implementation
        public SizeRequest GetDesiredSize(int widthConstraint, int heightConstraint)
        {
            // Constraints go straight to Measure as native measure specs, and the child's measured
            // pixel size becomes the request.
            packed.View.Measure(widthConstraint, heightConstraint);
            return new SizeRequest(new Xamarin.Forms.Size(packed.View.MeasuredWidth, packed.View.MeasuredHeight));
        }

        public void UpdateLayout()
        {
            // Tracker is null before the first SetElement and after Dispose.
            if (Tracker != null)
            {
                Tracker.UpdateLayout();
            }
        }

        public VisualElementTracker Tracker { get; private set; }

        public ViewGroup ViewGroup => this;

        public Android.Views.View View => this;

        public VisualElement Element { get; private set; }
        #endregion


        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // Unhooking and view removal happen only when disposing is true. The child renderer
            // and tracker are released either way.
            if (disposing)
            {
                if (Element != null)
                {
                    Element.PropertyChanged -= HandlePropertyChanged;
                }
                if (packed != null)
                {
                    RemoveView(packed.ViewGroup);

                }
            }
            packed?.Dispose();
            packed = null;
            if (Tracker != null)
            {
                Tracker.Dispose();
                Tracker = null;
            }

            if (rendererProperty != null)
            {
                this.rendererProperty = null;
            }

            // Clearing init lets a later SetElement recreate the tracker and listener.
            init = false;
        }

        #region IElementRenderer implementation


        public void SetLabelFor(int? id)
        {
        }


        #endregion
    }
}

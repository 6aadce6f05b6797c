/*
A simple ViewGroup that sets its children to be placed at some
percentage of the layout's dimensions.
 */

using Android.Content;
using Android.Util;
using Android.Views;


namespace WebRtcUtils
{
    /// <summary>
    /// Lays out children inside a rectangle given as percentages of this view's own size, and
    /// centres each child in that rectangle.
    /// </summary>
    public class PercentFrameLayout : ViewGroup
    {

        private int xPercent;
        private int yPercent;
		private int widthPercent = 100;
        private int heightPercent = 100;

        //========================================
        // Constructors
        public PercentFrameLayout(Context context)
            : base(context)
        {
        }

        public PercentFrameLayout(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public PercentFrameLayout(Context context, IAttributeSet attrs, int defStyleAttr)
            : base(context, attrs, defStyleAttr)
        {
        }

        /// <summary>
        /// The new values take effect only at the next measure and layout pass, so callers request
        /// a layout afterwards.
        /// </summary>
        public void setPosition(int xPercent, int yPercent, int widthPercent, int heightPercent)
        {
            this.xPercent = xPercent;
            this.yPercent = yPercent;
			this.widthPercent = widthPercent;
            this.heightPercent = heightPercent;
        }


        public override bool ShouldDelayChildPressedState()
        {
            return false;
        }

	
        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            int width = GetDefaultSize(int.MaxValue, widthMeasureSpec);
            int height = GetDefaultSize(int.MaxValue, heightMeasureSpec);
			
            SetMeasuredDimension(
				MeasureSpec.MakeMeasureSpec(width, MeasureSpecMode.Exactly),
				MeasureSpec.MakeMeasureSpec(height, MeasureSpecMode.Exactly));

            // Children may be at most this fraction of the size. For example, a width of 1080 at
            // 27% gives int division 1080*27/100 = 291.
            int childWidthMeasureSpec =
				MeasureSpec.MakeMeasureSpec(width * widthPercent / 100, MeasureSpecMode.AtMost);
            int childHeightMeasureSpec =
				MeasureSpec.MakeMeasureSpec(height * heightPercent / 100, MeasureSpecMode.AtMost);
            
            for (int i = 0; i < ChildCount; i++)
            {
                View child = GetChildAt(i);
                // Gone children are neither measured nor laid out.
                if (child.Visibility != ViewStates.Gone)
                {
                    child.Measure(childWidthMeasureSpec, childHeightMeasureSpec);
                }
            }
        }

		//https://developer.android.com/reference/android/view/ViewGroup#onLayout(boolean,%20int,%20int,%20int,%20int)
		protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
			int width = right - left;
            int height = bottom - top;
           
            // Multiplying before dividing keeps precision under integer division. For example,
            // 1080*72/100 = 777.
            int childWidth = width * widthPercent / 100;
            int childHeight = height * heightPercent / 100;
            int childXoffset = left + width * xPercent / 100;
            int childYoffset = top + height * yPercent / 100;
            
            for (int i = 0; i < ChildCount; i++)
            {
                View child = GetChildAt(i);
                if (child.Visibility != ViewStates.Gone)
                {
                    int childMeasuredWidth = child.MeasuredWidth;
                    int childMeasuredHeight = child.MeasuredHeight;
                    // Centres the child within the percent box. For example, with a box of 291 and
                    // a child of 200, (291-200)/2 = 45, and the remainder is truncated.
                    int offsetX = (childWidth - childMeasuredWidth) / 2;
                    int offsetY = (childHeight - childMeasuredHeight) / 2;
                    child.Layout(
						childXoffset + offsetX,
						childYoffset + offsetY,
						childXoffset + offsetX + childMeasuredWidth,
						childYoffset + offsetY + childMeasuredHeight);
                }
            }
        }

    }
}

/*
 * Turns horizontal pan gestures on a view into a single swipe callback. While a pan runs, the view
 * follows the finger sideways. Once the total offset passes the threshold in the configured
 * direction, the callback fires once and the view slides back. Each new pan clears the fired flag,
 * and a completed or cancelled pan snaps the view back home.
 */
namespace TelleTix.Pages;

using System;
using Xamarin.Forms;

public class SwipeListener
{
    private readonly ISwipeCallBack _callback;
    private readonly View _view;
    private readonly int _threshold;
    private readonly bool _right;
    private bool _executed;

    public SwipeListener(View view,
        ISwipeCallBack iSwipeCallBack, int threshold, bool right = true)
    {
        _view = view;
        _threshold = threshold;
        _right = right;

        _callback = iSwipeCallBack;
        var listener = new PanGestureRecognizer();
        listener.PanUpdated += OnPanUpdated;
        view.GestureRecognizers.Add(listener);
    }

    private void Handle(double x, double y)
    {
        if (_executed)
        {
            return;
        }

        x += _view.TranslationX;
        if (_right)
        {
            // Only moves that are mostly horizontal count, e.g. x 30 and y 10 moves the view,
            // while x 30 and y 40 is ignored.
            if (x > 0 && x > Math.Abs(y))
            {
                _view.TranslateTo(x, 0, 20);

                if (x > _threshold)
                {
                    _callback.OnRightSwipe();
                    // Later Running updates in the same pan now return early, so the callback does
                    // not fire again.
                    _executed = true;
                    ResetView();
                }
            }
        }
        else if (x < 0 && Math.Abs(x) > Math.Abs(y))
        {
            _view.TranslateTo(x, 0, 20);

            if (Math.Abs(x) > _threshold)
            {
                _callback.OnLeftSwipe();
                _executed = true;
                ResetView();
            }
        }
    }

    private void ResetView()
    {
        _view.TranslateTo(0, 0, 20);
    }

    private void OnPanUpdated(object? sender, PanUpdatedEventArgs e)
    {
        switch (e.StatusType)
        {
            case GestureStatus.Started:
                _executed = false;

                break;
            case GestureStatus.Running:
                Handle(e.TotalX, e.TotalY);

                break;
            case GestureStatus.Completed:
            case GestureStatus.Canceled:
                ResetView();
                _executed = false;

                break;
        }
    }
}

/*
 * Opens a named file from the app's Android assets as a stream for the AGConnect configuration
 * loader, opening it on each Get call with the context passed in.
 */
using Android.Content;
using Huawei.Agconnect.Config;
using System;
using TelleTix.Core.Logging;

namespace TelleTix.Push.Huawei
{
    public class HmsLazyInputStream : LazyInputStream
    {
        private readonly string _filename;

        public HmsLazyInputStream(Context context, string filename) : base(context)
        {
            _filename = filename;
        }

        public override System.IO.Stream Get(Context context)
        {
            try
            {
                return context.Assets.Open(_filename);
            }
            catch (Exception e)
            {
                Logger.Error(e.ToString(), "Can't open agconnect file");
                // An open failure is logged and returned as null rather than thrown, so the caller
                // gets no stream.
                return null;
            }
        }
    }
}

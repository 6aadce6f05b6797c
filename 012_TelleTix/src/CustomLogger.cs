/*
 * Implements FFImageLoading's IMiniLogger with empty methods, so every debug and error message
 * passed in is discarded.
 */
using System;
using FFImageLoading.Helpers;

namespace TelleTix
{
#pragma warning disable 618
    public class CustomLogger : IMiniLogger
#pragma warning restore 618
    {
        public void Debug(string message)
        {
        }

        public void Error(string errorMessage)
        {
        }

        public void Error(string errorMessage, Exception ex)
        {
        }
    }
}

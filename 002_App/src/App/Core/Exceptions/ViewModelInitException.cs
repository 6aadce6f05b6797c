using System;

namespace App.Core.Exceptions
{
    /// <summary>
    /// A screen cannot be opened with the data it got (e.g. the user has no purse it can use);
    /// the message, when given, tells the user why.
    /// </summary>
    public class ViewModelInitException : Exception
    {
        public ViewModelInitException()
        {
        }

        public ViewModelInitException(string message) : base(message)
        {
        }
    }
}

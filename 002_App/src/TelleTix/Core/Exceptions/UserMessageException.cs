/*
 * An exception that only carries a message, passed to the base Exception.
 */
using System;

namespace TelleTix.Core.Exceptions
{
    public class UserMessageException : Exception
    {
        public UserMessageException(string msg) : base(msg)
        {
        }
    }
}

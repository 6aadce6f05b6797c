/*
 * An exception whose reported stack trace is just its message text.
 */
using System;

namespace TelleTix.Core.Diagnostics
{
    public class SubmitReportException : Exception
    {
        public SubmitReportException(string msg) : base(msg)
        {
        }

        public override string StackTrace => Message;
    }
}

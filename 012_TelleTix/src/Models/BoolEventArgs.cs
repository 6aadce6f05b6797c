/*
 * Event arguments carrying a single boolean, set at construction and changeable afterwards.
 */
using System;

namespace TelleTix.Models
{
    public class BoolEventArgs : EventArgs
    {
        public BoolEventArgs(bool v)
        {
            Value = v;
        }
        public bool Value { get; set; }
    }
}

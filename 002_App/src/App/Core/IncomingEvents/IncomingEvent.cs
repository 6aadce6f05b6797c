namespace App.Core.IncomingEvents
{
    public abstract class IncomingEvent
    {
        /// <summary>
        /// Both flags default to false, so an event is dropped before sign-in unless a subclass
        /// opts in.
        /// </summary>
        protected IncomingEvent(bool pendingable = false, bool immediate = false)
        {
            Pendingable = pendingable;
            Immediate = immediate;
        }

        protected bool Immediate { get; set; }

        protected bool Pendingable { get; set; }

        /// <summary>
        /// Event can wait until authentication is completed.
        /// If false then just ignore the event. 
        /// </summary>
        public virtual bool IsPendingable() => Pendingable;

        /// <summary>
        /// Event can be processed immediately event if not authenticated.
        /// Handler should be designed to not trigger system wide 401 error and redirects to login page.
        /// </summary>
        public virtual bool IsImmediate() => Immediate;
    }
}

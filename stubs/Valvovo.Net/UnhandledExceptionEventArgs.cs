// Stand-in for the Valvovo.Net host framework (Valvovo.Net): the real framework is not available here. Only the members this module calls.
using System;

namespace Valvovo.Net
{
    /// <summary>
    /// Tells the host about an exception that a module's window caught but nothing else handled.
    /// </summary>
    public class UnhandledExceptionEventArgs : EventArgs
    {
        public UnhandledExceptionEventArgs(Exception exception)
        {
            Exception = exception;
        }

        /// <summary>
        /// The exception.
        /// </summary>
        public Exception Exception { get; }
    }
}

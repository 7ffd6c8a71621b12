// A stand-in for the maker's bstlib library, not the maker's code: only the members the project
// calls. AppSole keeps process-wide edit keys; Logger hands on to log4net.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace bstlib
{
    /// <summary>
    /// Marks a named piece of work as running, so a second start of it can be refused.
    /// </summary>
    public class AppSole
    {
        private static readonly HashSet<string> held = new HashSet<string>();

        /// <summary>
        /// True when the key is already held; otherwise takes it and returns false.
        /// </summary>
        public bool EnterEdit(string key)
        {
            lock (held)
            {
                return !held.Add(key);
            }
        }

        public void LeaveEdit(string key)
        {
            lock (held)
            {
                held.Remove(key);
            }
        }
    }

    public static class Logger
    {
        /// <summary>
        /// The log4net logger of the type whose method the frame belongs to.
        /// </summary>
        public static log4net.ILog Of(StackFrame frame)
        {
            var method = frame == null ? null : frame.GetMethod();
            return log4net.LogManager.GetLogger(method == null || method.DeclaringType == null ? typeof(Logger) : method.DeclaringType);
        }
    }

    public static class ExceptionExtensions
    {
        /// <summary>
        /// One line: the exception's type name and message.
        /// </summary>
        public static string getBrief(this Exception ex)
        {
            return ex.GetType().Name + ": " + ex.Message;
        }
    }
}

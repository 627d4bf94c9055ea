using MvvmCross.Platform.Platform;
using System;
using System.Diagnostics;

namespace BraveRel.iOS
{
    /// <summary>
    /// Debug trace.
    /// </summary>
    public class DebugTrace : IMvxTrace
    {
        /// <summary>
        /// Trace the specified level, tag and message.
        /// </summary>
        /// <param name="level">Level.</param>
        /// <param name="tag">Tag.</param>
        /// <param name="message">Message.</param>
        public void Trace(MvxTraceLevel level, string tag, Func<string> message)
        {
            // The message delegate is invoked only here, when the line is written.
            Debug.WriteLine(tag + ":" + level + ":" + message());
        }

        /// <summary>
        /// Trace the specified level, tag and message.
        /// </summary>
        /// <param name="level">Level.</param>
        /// <param name="tag">Tag.</param>
        /// <param name="message">Message.</param>
        public void Trace(MvxTraceLevel level, string tag, string message)
        {
            Debug.WriteLine(tag + ":" + level + ":" + message);
        }

        /// <summary>
        /// Trace the specified level, tag, message and args.
        /// </summary>
        /// <param name="level">Level.</param>
        /// <param name="tag">Tag.</param>
        /// <param name="message">Message.</param>
        /// <param name="args">Arguments.</param>
        public void Trace(MvxTraceLevel level, string tag, string message, params object[] args)
        {
            try
            {
                // The message is used as a format string with args, so braces that don't match
                // args throw FormatException.
                Debug.WriteLine(tag + ":" + level + ":" + message, args);
            }
            catch (FormatException)
            {
                // The fallback passes level and message as arguments, not as the format, so this
                // call cannot fail the same way again.
                Trace(MvxTraceLevel.Error, tag, "Exception during trace of {0} {1}", level, message);
            }
        }
    }
}

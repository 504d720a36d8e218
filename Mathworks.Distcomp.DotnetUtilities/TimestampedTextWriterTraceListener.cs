using System;
using System.Diagnostics;

namespace Mathworks.Distcomp.DotnetUtilities
{
    //
    //  Support file I/O tracing with timestamps.
    //
    public class TimestampedTextWriterTraceListener : TextWriterTraceListener
    {
        public TimestampedTextWriterTraceListener(string filename) : base(filename) { }

        public override void WriteLine(string message)
        {
            string timedMessage = string.Format("[{0}]: {1}", DateTime.Now, message);
            base.WriteLine(timedMessage);
        }
    }
}

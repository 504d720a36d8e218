using System;
using System.Diagnostics;

namespace Mathworks.Distcomp.DotnetUtilities
{
    public class TimestampedConsoleTraceListener : ConsoleTraceListener
    {
        public TimestampedConsoleTraceListener() : base() { }
        
        public override void WriteLine(string message)
        {
            string timedMessage = string.Format("[{0}]: {1}", DateTime.Now, message);
            base.WriteLine(timedMessage);
        }
    }
}

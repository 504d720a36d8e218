using System;
using System.Diagnostics;
using System.IO;
using Mathworks.Distcomp.DotnetUtilities;

namespace Examples
{
    // Mathworks.Distcomp.DotnetUtilities: a DisposableClass subclass and the timestamped trace listeners.
    static class UtilitiesExample
    {
        class Resource : DisposableClass
        {
            protected override void disposeManagedResources() { Console.WriteLine("managed resources released"); }
            protected override void disposeUnmanagedResources() { throw new IOException("handle already closed"); }
            public void Use() { throwIfDisposed(); }
        }

        public static int Run(string[] args)
        {
            string logFile = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "utilities-trace.log");
            Trace.Listeners.Add(new TimestampedConsoleTraceListener());
            var fileListener = new TimestampedTextWriterTraceListener(logFile);
            Trace.Listeners.Add(fileListener);

            var resource = new Resource();
            resource.Dispose();
            resource.Dispose();
            try { resource.Use(); }
            catch (ObjectDisposedException e) { Console.WriteLine("after Dispose: " + e.GetType().Name); }

            Trace.WriteLine("traced to the console and to " + logFile);
            fileListener.Flush();
            return 0;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Mathworks.Distcomp.DotnetUtilities;
using Xunit;

namespace Tests
{
    public class UtilitiesTests
    {
        class Resource : DisposableClass
        {
            public readonly List<string> Released = new List<string>();
            public bool FailUnmanaged;
            protected override void disposeManagedResources() { Released.Add("managed"); }
            protected override void disposeUnmanagedResources()
            {
                Released.Add("unmanaged");
                if (FailUnmanaged) throw new IOException("release failed");
            }
            public void Use() { throwIfDisposed(); }
        }

        [Fact]
        public void DisposeReleasesManagedThenUnmanagedOnceAndThenRefusesUse()
        {
            var resource = new Resource();
            resource.Use();
            resource.Dispose();
            resource.Dispose();
            Assert.Equal(new[] { "managed", "unmanaged" }, resource.Released);
            Assert.Throws<ObjectDisposedException>(() => resource.Use());
        }

        [Fact]
        public void ExceptionInsideAReleaseIsTracedNotThrown()
        {
            var traced = new StringWriter();
            var listener = new TextWriterTraceListener(traced);
            Trace.Listeners.Add(listener);
            try
            {
                var resource = new Resource { FailUnmanaged = true };
                resource.Dispose();
                Assert.Throws<ObjectDisposedException>(() => resource.Use());
            }
            finally { Trace.Listeners.Remove(listener); }
            Assert.Contains("release failed", traced.ToString());
        }

        [Fact]
        public void ConsoleListenerPrintsTimestampedLines()
        {
            var console = new StringWriter();
            var previous = Console.Out;
            Console.SetOut(console);
            var listener = new TimestampedConsoleTraceListener();
            Console.SetOut(previous);
            Trace.Listeners.Add(listener);
            try { Trace.WriteLine("console line"); }
            finally { Trace.Listeners.Remove(listener); }
            Assert.Matches(new Regex(@"^\[[^\]]+\]: console line$", RegexOptions.Multiline), console.ToString());
        }

        [Fact]
        public void TextWriterListenerWritesTimestampedLinesToTheFile()
        {
            string path = Path.GetTempFileName();
            var listener = new TimestampedTextWriterTraceListener(path);
            Trace.Listeners.Add(listener);
            try { Trace.WriteLine("file line"); }
            finally { Trace.Listeners.Remove(listener); listener.Close(); }
            Assert.Matches(new Regex(@"^\[[^\]]+\]: file line\r?$", RegexOptions.Multiline), File.ReadAllText(path));
            File.Delete(path);
        }
    }
}

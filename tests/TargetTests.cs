using System;
using System.Collections.Generic;
using target.dotnet;
using Xunit;

namespace Tests
{
    public class SampleTool : DebugIOTool
    {
        public bool Started;
        public override bool StartApplication() { Started = true; return true; }
    }

    public class TargetTests
    {
        readonly string assembly = typeof(SampleTool).Assembly.Location;

        [Fact]
        public void FactoryCreatesTheToolAndRefusesOtherTypes()
        {
            Assert.IsType<SampleTool>(ExecutionToolFactory.Create<SampleTool>(assembly));
            Assert.Throws<InvalidOperationException>(() => ExecutionToolFactory.Create<List<int>>(assembly));
        }

        [Fact]
        public void MethodsLeftToTheServiceRaiseTheEventAndFail()
        {
            var tool = (SampleTool)ExecutionToolFactory.Create<SampleTool>(assembly);
            var calls = new List<MethodCallEventArgs>();
            tool.NotImplementedMethodCallOccurred += (sender, e) => calls.Add(e);

            Assert.True(tool.StartApplication());
            Assert.True(tool.Started);
            Assert.Empty(calls);

            Assert.False(tool.Attach());
            Assert.False(tool.OpenFile("main.c"));
            Assert.Equal((false, false), tool.StoppedAtBreakpoint(new Breakpoint()));
            var (bytes, ok) = tool.Read("x", 4);
            Assert.Empty(bytes);
            Assert.False(ok);

            Assert.Equal(new[] { "Attach", "OpenFile", "StoppedAtBreakpoint", "Read" }, calls.ConvertAll(c => c.MethodName));
            Assert.Equal(new[] { typeof(ExecutionTool).FullName, typeof(DebugExecutionTool).FullName, typeof(DebugAutomationTool).FullName, typeof(DebugIOTool).FullName },
                         calls.ConvertAll(c => c.ServiceClassName));
            Assert.All(calls, c => Assert.Equal(typeof(SampleTool).FullName, c.ImplementationClassName));
        }
    }
}

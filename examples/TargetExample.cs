using System;
using target.dotnet;

namespace Examples
{
    // target.dotnet: the plug-in author's tool, loaded through ExecutionToolFactory as a host would.
    public class ExampleTool : DebugIOTool
    {
        public override bool StartApplication() { Console.WriteLine("ExampleTool starts " + Application); return true; }
        public override bool OpenFile(string filePath) { Console.WriteLine("ExampleTool opens " + filePath); return true; }
    }

    static class TargetExample
    {
        public static int Run(string[] args)
        {
            string assembly = typeof(ExampleTool).Assembly.Location;
            ExecutionTool tool = ExecutionToolFactory.Create<ExampleTool>(assembly);
            tool.NotImplementedMethodCallOccurred += (sender, e) =>
                Console.WriteLine("not implemented: {0} of {1} in {2}", e.MethodName, e.ServiceClassName, e.ImplementationClassName);

            tool.Application = "model.elf";
            Console.WriteLine("StartApplication -> " + tool.StartApplication());
            Console.WriteLine("Attach -> " + tool.Attach());
            var debugTool = (DebugIOTool)tool;
            Console.WriteLine("OpenFile -> " + debugTool.OpenFile("main.c"));
            Console.WriteLine("ContinueExecution -> " + debugTool.ContinueExecution());
            Console.WriteLine("Write -> " + debugTool.Write("counter", new ulong[] { 1 }));
            try { ExecutionToolFactory.Create<object>(assembly); }
            catch (InvalidOperationException e) { Console.WriteLine("refused: " + e.Message); }
            return 0;
        }
    }
}

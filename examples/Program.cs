using System;

namespace Examples
{
    // One short example a part; the first argument picks the part.
    static class Program
    {
        static int Main(string[] args)
        {
            switch (args.Length > 0 ? args[0] : "")
            {
                case "utilities": return UtilitiesExample.Run(args);
                case "target": return TargetExample.Run(args);
                case "mdcs": return MdcsExample.Run(args);
                case "xfo": return XfoExample.Run(args);
                case "dotnetcli": return DotnetcliExample.Run(args);
                default:
                    Console.Error.WriteLine("usage: mono examples.exe utilities|target|mdcs|xfo|dotnetcli [arguments]");
                    return 2;
            }
        }
    }
}

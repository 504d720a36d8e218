// Stand-in for the host's command window: mexPrintf prints to it, svIsStandaloneMode tells whether the host runs
// standalone (without one). The command window is the process's own standard output; the host may point it elsewhere.
using System;
using System.Collections.Generic;
using System.IO;

internal partial class Module1
{
    internal static Stream commandWindow = Console.OpenStandardOutput();
    internal static bool standaloneMode;

    internal static bool svIsStandaloneMode() => standaloneMode;

    // Prints format with each %s replaced by text and each %% by %; answers the number of bytes printed.
    internal static unsafe int mexPrintf(sbyte* format, sbyte* text)
    {
        var output = new List<byte>();
        for (sbyte* f = format; *f != 0; f++)
        {
            if (f[0] == '%' && f[1] == 's')
            {
                for (sbyte* t = text; *t != 0; t++) output.Add((byte)*t);
                f++;
            }
            else
            {
                output.Add((byte)*f);
                if (f[0] == '%' && f[1] == '%') f++;
            }
        }
        commandWindow.Write(output.ToArray(), 0, output.Count);
        commandWindow.Flush();
        return output.Count;
    }
}

/*
 * Adds reading and writing of named variables as ulong sequences. Both defaults raise the
 * not-implemented event and report failure with false.
 */
using System.Collections.Generic;

namespace target.dotnet
{
    public abstract class DebugIOTool : DebugAutomationTool
    {
        public virtual (IEnumerable<ulong>, bool) Read(string variableName,
                                                       ulong numberOfBytesToRead)
        {
            OnNotImplementedMethodCall();

            // The failure result carries an empty list rather than null, so callers can still
            // enumerate it.
            return (new List<ulong>(), false);
        }

        public virtual bool Write(string variableName,
                                  IEnumerable<ulong> byteStream)
        {
            OnNotImplementedMethodCall();

            return false;
        }
    }
}

/*
 * Adds a breakpoint collection, which starts as an empty list, and an OpenFile call whose default
 * raises the not-implemented event and returns false.
 */
using System.Collections.Generic;

namespace target.dotnet
{
    public abstract class DebugExecutionTool : ExecutionTool
    {
        public IEnumerable<Breakpoint> Breakpoints { get; set; } = new List<Breakpoint>();

        public virtual bool OpenFile(string filePath)
        {
            OnNotImplementedMethodCall();

            return false;
        }
    }
}

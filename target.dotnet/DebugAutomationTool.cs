/*
 * Adds calls to continue execution and to query a stop at a breakpoint. Both defaults raise the
 * not-implemented event and return false values.
 */
namespace target.dotnet
{
    public abstract class DebugAutomationTool : DebugExecutionTool
    {
        public virtual bool ContinueExecution()
        {
            OnNotImplementedMethodCall();

            return false;
        }

        public virtual (bool, bool) StoppedAtBreakpoint(Breakpoint breakpoint)
        {
            OnNotImplementedMethodCall();

            return (false, false);
        }
    }
}

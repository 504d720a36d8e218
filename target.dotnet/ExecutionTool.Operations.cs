/*
 * Default start and stop calls for ExecutionTool; each raises the not-implemented event and
 * returns false unless overridden.
 */
namespace target.dotnet
{
    public partial class ExecutionTool
    {
        public virtual bool StartApplication()
        {
            OnNotImplementedMethodCall();
            return false;
        }

        public virtual bool StopApplication()
        {
            OnNotImplementedMethodCall();
            return false;
        }
    }
}

/*
 * Default attach, detach and terminate calls for ExecutionTool. Each raises the not-implemented
 * event through the base class and returns false until a subclass overrides it.
 */
namespace target.dotnet
{
    public partial class ExecutionTool
    {

        public virtual bool Attach()
        {
            OnNotImplementedMethodCall();
            return false;
        }

        public virtual bool Detach()
        {
            OnNotImplementedMethodCall();
            return false;
        }

        public virtual bool TerminateApplication()
        {
            OnNotImplementedMethodCall();
            return false;
        }
    }
}

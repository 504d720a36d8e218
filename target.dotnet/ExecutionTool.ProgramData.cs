/*
 * Default unload call; raises the not-implemented event and returns false.
 */
namespace target.dotnet
{
    public partial class ExecutionTool
    {

        public virtual bool UnloadApplication()
        {
            OnNotImplementedMethodCall();
            return false;
        }
    }
}

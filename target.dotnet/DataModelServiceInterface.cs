/*
 * Base for service classes whose virtual defaults report their own invocation. A default method
 * calls OnNotImplementedMethodCall, which finds the caller's name and raises
 * NotImplementedMethodCallOccurred with it.
 */
using System;
using System.Diagnostics;


namespace target.dotnet
{
    public abstract class DataModelServiceInterface
    {
        public event EventHandler<MethodCallEventArgs> NotImplementedMethodCallOccurred;

        protected void OnNotImplementedMethodCall()
        {
            // Frame 1 is the default method that called this helper, for example StartApplication,
            // so its name is what gets reported.
            var methodName = (new StackFrame(1).GetMethod().Name);
            var myType = this.GetType();
            // Looks the name up as a public method on the runtime type; DeclaringType gives the
            // class reported as the service class.
            var parentType = myType.GetMethod(methodName).DeclaringType;
            var eventArgs = new MethodCallEventArgs( methodName, parentType.FullName, myType.FullName );

            // With no subscribers nothing is raised, and only the false return value shows that
            // the call did nothing.
            NotImplementedMethodCallOccurred?.Invoke(this, eventArgs);
        }
    }
}

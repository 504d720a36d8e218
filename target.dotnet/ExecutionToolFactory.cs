/*
 * Loads an assembly file, then builds an instance of the type argument through its parameterless
 * constructor. Types that do not derive from ExecutionTool are rejected with
 * InvalidOperationException.
 */
using System;
using System.Reflection;


namespace target.dotnet
{
    public static class ExecutionToolFactory
    {
        public static ExecutionTool Create<ExecutionToolType>(string assemblyToLoad)
        {
            Assembly.LoadFile(assemblyToLoad);

            var tool = Activator.CreateInstance( typeof(ExecutionToolType) );

            if ( tool == null )
            {
                throw new System.InvalidOperationException("Error constructing execution tool.");
            }

            // The type parameter has no constraint, so whether it derives from ExecutionTool is
            // only checked here at run time.
            if ( !(tool is ExecutionTool) )
            {
                throw new System.InvalidOperationException("Execution tool must be of type targetdotnet.ExecutionTool");
            }

            return (ExecutionTool) tool;
        }
    }
}

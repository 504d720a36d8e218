/*
 * Immutable event data describing a call to an unimplemented default method.
 */
using System;

namespace target.dotnet
{
    public class MethodCallEventArgs : EventArgs
    {
        public string MethodName { get; }
        /// <summary>
        /// DataModelServiceInterface fills this with the full name of the method's declaring type,
        /// and ImplementationClassName with the full name of the instance's runtime type.
        /// </summary>
        public string ServiceClassName { get; }
        public string ImplementationClassName { get; }

        public MethodCallEventArgs(string methodName,
                                   string serviceClassName,
                                   string implementationClassName)
        {
            MethodName = methodName;
            ServiceClassName = serviceClassName;
            ImplementationClassName = implementationClassName;
        }
    }
}

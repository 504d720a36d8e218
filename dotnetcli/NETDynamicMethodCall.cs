using System;
using System.Collections;
using System.Reflection;

namespace dotnetcli
{
    /// <summary>
    /// What the methods and the finalizer of a type built by NETInterfaceImplFactory call: the host object's method of
    /// the same name, and the host object's release.
    /// </summary>
    public static unsafe class NETDynamicMethodCall
    {
        /// <summary>
        /// Calls the host object's method named as methInfo with the inputs as host arrays. The host answers the
        /// return value first (when the method has one), then the new value of each ref or out parameter, which is
        /// written back into inputs.
        /// </summary>
        public static object methodImpl(object obj, MethodInfo methInfo, ArrayList inputs)
        {
            ParameterInfo[] parameters = methInfo.GetParameters();
            bool hasReturn = methInfo.ReturnType != typeof(void);
            int nrhs = inputs.Count;
            int nlhs = hasReturn ? 1 : 0;
            foreach (ParameterInfo parameter in parameters)
            {
                if (parameter.ParameterType.IsByRef) nlhs++;
            }

            mxArray_tag** prhs = stackalloc mxArray_tag*[nrhs + 1];
            mxArray_tag** plhs = stackalloc mxArray_tag*[nlhs + 1];
            for (int i = 0; i < nrhs; i++)
            {
                prhs[i] = NETMxArrayUtilities.convertNetObjectToMxArray(inputs[i]);
            }
            for (int i = 0; i < nlhs; i++)
            {
                plhs[i] = null;
            }
            byte[] name = System.Text.Encoding.UTF8.GetBytes(methInfo.Name + "\0");
            try
            {
                fixed (byte* methodName = name)
                {
                    Module1.cosCallMethod(((NETObjectAdapter)obj).cosObject, (sbyte*)methodName, nlhs, plhs, nrhs, prhs);
                }

                object result = null;
                int output = 0;
                if (hasReturn)
                {
                    result = toType(NETMxArrayUtilities.convertMxArrayToNetObject(plhs[output++]), methInfo.ReturnType);
                }
                for (int i = 0; i < parameters.Length; i++)
                {
                    if (parameters[i].ParameterType.IsByRef)
                    {
                        inputs[i] = toType(NETMxArrayUtilities.convertMxArrayToNetObject(plhs[output++]), parameters[i].ParameterType.GetElementType());
                    }
                }
                return result;
            }
            finally
            {
                for (int i = 0; i < nrhs; i++)
                {
                    Module1.mxDestroyArray(prhs[i]);
                }
                for (int i = 0; i < nlhs; i++)
                {
                    Module1.mxDestroyArray(plhs[i]);
                }
            }
        }

        /// <summary>
        /// Releases the host object when the .NET object that implements its interfaces is finalized.
        /// </summary>
        public static void finalizerImpl(object obj)
        {
            Module1.cosReleaseObject(((NETObjectAdapter)obj).cosObject);
        }

        // The host answers numbers as the class it computed them in: they are given the type the interface declares.
        private static object toType(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value) || !(value is IConvertible))
            {
                return value;
            }
            return Convert.ChangeType(value, type);
        }
    }
}

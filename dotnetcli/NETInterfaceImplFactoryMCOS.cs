using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Collections;
using System.Collections.Generic;
using System.Security;
using System.Security.Permissions;

namespace dotnetcli
{
    /// <summary>
    /// This class supports generation of wrappers for interface implementations that
    /// call through to an MCOS class.  After this class is created once for a given MCOS 
    /// class, it can be used to create MCOS object instances that implement any interfaces 
    /// supported in the MCOS class.
    /// </summary>
    ///
    partial class NETInterfaceImplFactory
    {
        /// <summary>
        /// This static variable refers to the ModuleBuilder being used in the outermost AppDomain.
        /// It is used for all MCOS class type creation.
        /// </summary>
        static private ModuleBuilder moduleBuilder = null;

        /// <summary>
        /// This static variable refers to the AssemblyBuilder being used in the outermost AppDomain.
        /// It is used for all MCOS class type creation.
        /// </summary>
        static private AssemblyBuilder assemblyBuilder = null;

        /// <summary>
        /// This static variable maps between full type names and the corresponding dynamic types that
        /// have already been generated.
        /// </summary>
        static private Dictionary<string, System.Type> typeMap = new Dictionary<string, Type>();

        /// <summary>
        /// This function is the public entry point for creating an MCOS object based on the 
        /// supplied pointer to an MCOS object.
        /// </summary>
        ///
        static public unsafe object createObject(mcos.COSInterface* cosObj)
        {
            //
            // Retrieve the type for the COS object's class.
            // The method will build and create a new type if 
            // one is not already available for the given class.
            //
            Type dynamicType = getDynamicType(cosObj);

            //
            // Create an instance of the class, supplying the
            // MCOS constructor argument (the MCOS object pointer itself).
            //
            return Activator.CreateInstance(dynamicType,
                                            new object[] { (IntPtr)cosObj });
        }

        /// <summary>
        /// This function defines a new dynamic type that is sealed and inherits from
        /// the specified base type, implementing the provided set of interfaces.
        /// </summary>
        static private TypeBuilder defineDynamicType(string fullTypeName, Type baseType, System.Type[] implementedTypes)
        {
            //
            // Define the class. The dynamic class should be sealed and should
            // inherit from base type, implementing the source interfaces.
            //
            return getModuleBuilder().DefineType(fullTypeName, TypeAttributes.Sealed,
                                                 baseType, implementedTypes);
        }

        /// <summary>
        /// Create a shared module used for all dynamic class generation.
        /// </summary>
        static private ModuleBuilder getModuleBuilder()
        {
            if (moduleBuilder == null)
            {
                moduleBuilder 
                   = getAssemblyBuilder().DefineDynamicModule("MATLABClassAdaptors");
            }

            return moduleBuilder;
        }

        /// <summary>
        /// Create a shared assembly used for any dynamically generated classes.
        /// </summary>
        static private AssemblyBuilder getAssemblyBuilder()
        {
            if (assemblyBuilder == null)
            {
                AppDomain myAppDomain = AppDomain.CurrentDomain;
                AssemblyName myAssemblyName = new AssemblyName();

                myAssemblyName.Name = "MATLABClassAdaptors";
                assemblyBuilder = myAppDomain.DefineDynamicAssembly(myAssemblyName, 
                                                                     AssemblyBuilderAccess.Run);
                
            }
            return assemblyBuilder;
        }

        /// <summary>
        /// This method is always emitted into the dynamic class to implement Finalize
        /// and delegate management to the MCOS function.
        /// </summary>
        static private void emitFinalizer(TypeBuilder typeBldr)
        {
            //
            // Define Finalize in the new type.
            //
            ILGenerator finalizerIL
                = typeBldr.DefineMethod("Finalize",
                                        MethodAttributes.Family | MethodAttributes.Virtual | MethodAttributes.HideBySig, // Protected override
                                        CallingConventions.Standard,
                                        typeof(void),
                                        System.Type.EmptyTypes).GetILGenerator();

            finalizerIL.BeginExceptionBlock();

            finalizerIL.Emit(OpCodes.Ldarg_0); // place current object reference on stack 
            finalizerIL.Emit(OpCodes.Call,
                             typeof(NETDynamicMethodCall).GetMethod("finalizerImpl",
                                                                    BindingFlags.Static | BindingFlags.Public));

            finalizerIL.BeginCatchBlock(typeof(System.Exception));
            finalizerIL.Emit(OpCodes.Pop); // discard exception that was thrown on evaluation stack ... not 
                                           // guaranteed at this point to be valid to reference.

            finalizerIL.BeginFinallyBlock();

            finalizerIL.Emit(OpCodes.Ldarg_0); // place current object reference on stack 
            finalizerIL.Emit(OpCodes.Call , typeof(object).GetMethod("Finalize",
                                                                      BindingFlags.NonPublic | BindingFlags.Instance));
            finalizerIL.EndExceptionBlock();

            finalizerIL.Emit(OpCodes.Ret);
        }

        /// <summary>
        /// This function creates a MethodBuilder for an interface method and emits 
        /// a MethodImpl for said interface method that is provided to allow as an argument.
        /// The MethodBuilder is then returned.
        /// </summary>
        static private MethodBuilder emitMethodImpl(MethodInfo methInfo, TypeBuilder typeBldr)
        {
            //
            // Do the actual method emission and return the MethodBuilder.
            //
            MethodBuilder methBldr = declareMethodOverride(typeBldr, methInfo);
            defineMethodOverride(methInfo, typeBldr, methBldr);
            return methBldr;
        }

        /// <summary>
        /// This function defines an override for a generated MethodInfo instance.
        /// The Method is first declared and then defined.
        /// Dynamic Method bodies cannot be emitted until all dynamic methods have
        /// been declared.
        /// </summary>
        static private MethodBuilder declareMethodOverride(TypeBuilder typeBldr, MethodInfo methInfo)
        {
            //
            // Retrieve all the parameter info from the supplied MethodInfo
            //
            string name = methInfo.Name;
            MethodAttributes attrs = methInfo.Attributes & ~MethodAttributes.Abstract; // we want to emit an override
            CallingConventions callConvention = methInfo.CallingConvention;
            System.Type returnType = methInfo.ReturnType;

            ParameterInfo[] parameters = methInfo.GetParameters();
            int numParams = parameters.Length;

            System.Type[] paramTypes = new System.Type[numParams];

            for (int i = 0; i < numParams; i++)
            {
                System.Type paramType = parameters[i].ParameterType;

                // by-refs to primitives should be by-refs for param types
                paramTypes[i] = paramType;
            }

            //
            // define the MethodBuilder
            //
            MethodBuilder methBldr = typeBldr.DefineMethod(name, attrs, callConvention, 
                                                           returnType, paramTypes);
            //
            // Emit the parameter attributes
            //
            for (int i = 0; i < numParams; i++)
            {
                string paramName = parameters[i].Name;
                ParameterAttributes paramAttrs = parameters[i].Attributes;

                methBldr.DefineParameter(i + 1, paramAttrs, paramName);
            }

            return methBldr;
        }

        /// <summary>
        /// Once all MethodBuilder instances have been declared, the body of the autogenerated
        /// method can simply call out using the NETDynamicMethodCall method.  This method
        /// emits the appropriate autogenerated IL proxy.
        /// </summary>
        static private void defineMethodOverride(MethodInfo methInfo, TypeBuilder typeBldr, MethodBuilder methBldr)
        {
            //
            // Retrieve the ILGenerator instance to allow us to emit code into methBldr
            //
            ILGenerator ilGenerator = methBldr.GetILGenerator();

            //
            // There are a few locals that are required to shuttle input parameters
            // and return values.
            //
            ParameterInfo[] parameters = methInfo.GetParameters();
            int numParams = parameters.Length;
            System.Type[] paramTypes = new System.Type[numParams];
            for (int i = 0; i < numParams; i++)
            {
                System.Type paramType = parameters[i].ParameterType;
                paramTypes[i] = paramType;
            }

            //
            // The inputs are bundled into an ArrayList
            //

            // ArrayList _inputs = null;
            // 
            LocalBuilder inputs = ilGenerator.DeclareLocal(typeof(ArrayList));
            ilGenerator.Emit(OpCodes.Ldnull);
            ilGenerator.Emit(OpCodes.Stloc , inputs);

            // object _out = null;
            // 
            LocalBuilder outValue = ilGenerator.DeclareLocal(typeof(object));
            ilGenerator.Emit(OpCodes.Ldnull);
            ilGenerator.Emit(OpCodes.Stloc, outValue);

            // object _temp = null;
            // 
            LocalBuilder tempVal = ilGenerator.DeclareLocal(typeof(object));
            ilGenerator.Emit(OpCodes.Ldnull);
            ilGenerator.Emit(OpCodes.Stloc, tempVal);
            {
                // _inputs = new ArrayList();
                // 
                ilGenerator.Emit(OpCodes.Newobj
                    , typeof(ArrayList).GetConstructor(System.Type.EmptyTypes) );
                ilGenerator.Emit(OpCodes.Stloc , inputs);

                if (paramTypes.Length > 0)
                {
                    {
                        Type[] paramList = new System.Type[1];
                        paramList[0] = typeof(object);

                        MethodInfo alAddMethodInfo = typeof(ArrayList).GetMethod("Add", paramList);

                        LocalBuilder addArg = ilGenerator.DeclareLocal(typeof(object));
                        ilGenerator.Emit(OpCodes.Ldnull);
                        ilGenerator.Emit(OpCodes.Stloc , addArg);

                        for (int i = 0; i < paramTypes.Length; i++)
                        {
                            // Load the arguments into the add argument local object
                            // and then box into an argument to the argument array that
                            // is being constructed.
                            ilGenerator.Emit(OpCodes.Ldarg , i + 1);

                            Type paramType = paramTypes[i];
                            if (paramType.IsByRef)
                            {
                                paramType = paramType.GetElementType();

                                if (paramType.IsValueType)
                                {
                                    // Get the value type inside the by-ref.
                                    ilGenerator.Emit(OpCodes.Ldobj , paramType); 

                                    // Make sure that value is boxed.
                                    ilGenerator.Emit(OpCodes.Box , paramType);
                                }
                                else
                                {
                                    // Get the reference inside the by-ref.
                                    ilGenerator.Emit(OpCodes.Ldind_Ref);
                                }
                            }
                            else if (paramType.IsValueType)
                            {
                                // Make sure that value is boxed.
                                ilGenerator.Emit(OpCodes.Box , paramType);
                            }

                            ilGenerator.Emit(OpCodes.Stloc , addArg);
                            ilGenerator.Emit(OpCodes.Ldloc , inputs);
                            ilGenerator.Emit(OpCodes.Ldloc , addArg);
                            ilGenerator.Emit(OpCodes.Call , alAddMethodInfo); // _inputs.Add(Box(paramArray[i], Ref(Object), or Value(Object))
                            ilGenerator.Emit(OpCodes.Pop); // ArrayList.Add returns count ... clean up stack.
                        }
                    }
                }
            }

            // 
            // The MethodInfo of the generated method is required as an argument to
            // NETDynamicMethodCall.methodImpl so as to correctly correlate the returned 
            // metadata from the actual call method.
            //
            LocalBuilder _interfaceMethodInfo = ilGenerator.DeclareLocal(typeof(MethodInfo));
            {
                MethodToken methBldrToken = methBldr.GetToken();
                ilGenerator.Emit(OpCodes.Ldtoken, methBldrToken.Token);

                Type[] mthInfoParams = new System.Type[1];
                mthInfoParams[0] = typeof(RuntimeMethodHandle);
                ilGenerator.Emit(OpCodes.Call, typeof(MethodBase).GetMethod("GetMethodFromHandle", mthInfoParams));
                ilGenerator.Emit(OpCodes.Stloc, _interfaceMethodInfo);
            }

            //
            // Method call:
            //
            // out = NETDynamicMethodCall.methodImpl(this, 
            //                                       _interfaceMethodInfo,
            //                                       _inputs);
            //
            // All interface methods return object; it is the responsibility of the generated method
            // to unwrap to the appropriate type.
            //
            {
                ilGenerator.Emit(OpCodes.Ldarg_0); // place current object reference on stack 
                ilGenerator.Emit(OpCodes.Ldloc, _interfaceMethodInfo);
                ilGenerator.Emit(OpCodes.Ldloc, inputs);
                ilGenerator.Emit(OpCodes.Call, // push output value on stack
                                 typeof(NETDynamicMethodCall).GetMethod("methodImpl",
                                                                         BindingFlags.Static | BindingFlags.Public));

                ilGenerator.Emit(OpCodes.Stloc, outValue); // place output value in local
            }
            //
            // Copy back values for parameters that are requested as ref or out parameters.
            //
            for (int i = 0; i < parameters.Length; i++)
            {
                if (parameters[i].ParameterType.IsByRef)
                {
                    //
                    // temp = _inputs.Item[i]
                    //
                    ilGenerator.Emit(OpCodes.Ldloc , inputs);
                    ilGenerator.Emit(OpCodes.Ldc_I4 , i);
                    {
                        MethodInfo alGetItem = typeof(ArrayList).GetMethod("get_Item");
                        ilGenerator.Emit(OpCodes.Callvirt, alGetItem);
                        ilGenerator.Emit(OpCodes.Stloc, tempVal);
                    }

                    //
                    // parameters dereferenced as required.
                    //
                    ilGenerator.Emit(OpCodes.Ldarg, i + 1);
                    ilGenerator.Emit(OpCodes.Ldloc, tempVal);
                    Type paramType = paramTypes[i].GetElementType();
                    ilGenerator.Emit(OpCodes.Unbox_Any, paramType);
                    if (paramType.IsValueType)
                    {
                        ilGenerator.Emit(OpCodes.Stobj, paramType); //*paramArray[i] = temp
                    }
                    else
                    {
                        ilGenerator.Emit(OpCodes.Stind_Ref); //*paramArray[i] = temp
                    }
                }
            }

            Type methodInfoReturnType = typeof(void);
            if (methInfo.ReturnType != methodInfoReturnType)
            {
                ilGenerator.Emit(OpCodes.Ldloc, outValue); // load output value onto stack
                Type returnType = methInfo.ReturnType; // unbox appropriately
                ilGenerator.Emit(OpCodes.Unbox_Any , returnType);
            }
            ilGenerator.Emit(OpCodes.Ret);

            typeBldr.DefineMethodOverride(methBldr, methInfo);
        }

        /// <summary>
        /// This function emits a property autogeneration routine with PropertyImpls for set
        /// and/or get methods.
        /// </summary>
        static private void emitPropertyImpl(PropertyInfo itfPropInfo, TypeBuilder typeBldr)
        {
            string name = itfPropInfo.Name;
	        System.Type[] indexParameterTypes = System.Type.EmptyTypes;
            System.Type propertyType = itfPropInfo.PropertyType;

            // Create the Property
            PropertyBuilder propertyBuilder = typeBldr.DefineProperty(name,
                                                                      PropertyAttributes.None,
                                                                      propertyType,
                                                                      indexParameterTypes);
            // 
            // Generate all GetMethods declared for the interface.
            // 
            if (itfPropInfo.CanRead)
            {
                MethodInfo getMethodInfo = itfPropInfo.GetGetMethod();

                MethodBuilder getMethodBuilder = declareMethodOverride(typeBldr, getMethodInfo);
                defineMethodOverride(getMethodInfo, typeBldr, getMethodBuilder);

                propertyBuilder.SetGetMethod(getMethodBuilder);
            }

            //
            // Generate all PutMethods declared for the interface.
            //
            if (itfPropInfo.CanWrite)
            {
                MethodInfo setMethodInfo = itfPropInfo.GetSetMethod();

                MethodBuilder setMethodBuilder = declareMethodOverride(typeBldr, setMethodInfo);
                defineMethodOverride(setMethodInfo, typeBldr, setMethodBuilder);

                propertyBuilder.SetSetMethod(setMethodBuilder);
            }
        }

        /// <summary>
        /// Events are not supported; nothing is emitted for them.
        /// </summary>
        static private void emitEventImpl(EventInfo itfEventInfo, TypeBuilder typeBldr)
        {
        }
    }
}

using System;
using System.Reflection;
using System.Reflection.Emit;

namespace dotnetcli
{
    partial class NETInterfaceImplFactory
    {
        /// <summary>
        /// The type for the MCOS object's class, built the first time the class is seen: a NETObjectAdapter of the
        /// object (its constructor takes the object's pointer) implementing each .NET interface of the class, every
        /// method and property calling the object's method of that name through NETDynamicMethodCall.
        /// </summary>
        static private unsafe Type getDynamicType(mcos.COSInterface* cosObj)
        {
            mcos.COSClass* cosClass = Module1.cosGetClass(cosObj);
            string fullTypeName = "MATLABClassAdaptors." + new string(Module1.cosGetClassName(cosClass));
            Type dynamicType;
            if (typeMap.TryGetValue(fullTypeName, out dynamicType))
            {
                return dynamicType;
            }

            Type[] interfaces = new Type[Module1.cosGetInterfaceCount(cosClass)];
            for (int i = 0; i < interfaces.Length; i++)
            {
                interfaces[i] = Type.GetType(new string(Module1.cosGetInterfaceName(cosClass, i)), true);
            }
            TypeBuilder typeBldr = defineDynamicType(fullTypeName, typeof(NETObjectAdapter), interfaces);

            // The constructor hands the object's pointer to the NETObjectAdapter constructor.
            ConstructorBuilder ctorBldr = typeBldr.DefineConstructor(MethodAttributes.Public, CallingConventions.Standard,
                                                                     new Type[] { typeof(IntPtr) });
            ILGenerator ctorIL = ctorBldr.GetILGenerator();
            ctorIL.Emit(OpCodes.Ldarg_0);
            ctorIL.Emit(OpCodes.Ldarg_1);
            ctorIL.Emit(OpCodes.Call, typeof(NETObjectAdapter).GetConstructor(new Type[] { typeof(mcos.COSInterface*) }));
            ctorIL.Emit(OpCodes.Ret);

            foreach (Type itf in interfaces)
            {
                foreach (MethodInfo methInfo in itf.GetMethods())
                {
                    if (!methInfo.IsSpecialName)
                    {
                        emitMethodImpl(methInfo, typeBldr);
                    }
                }
                foreach (PropertyInfo propInfo in itf.GetProperties())
                {
                    emitPropertyImpl(propInfo, typeBldr);
                }
                foreach (EventInfo eventInfo in itf.GetEvents())
                {
                    emitEventImpl(eventInfo, typeBldr);
                }
            }
            emitFinalizer(typeBldr);

            dynamicType = typeBldr.CreateType();
            typeMap[fullTypeName] = dynamicType;
            return dynamicType;
        }
    }
}

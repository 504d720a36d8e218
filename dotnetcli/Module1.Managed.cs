using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using dotnetcli;

// The module's own managed members that the other pieces call: the adapter map, the exception message copy, the .NET
// object of a host object, and the host dictionary and class helpers.
internal partial class Module1
{
    // Set once the module has started up (InitializeModule).
    internal static bool runtimeReady;

    // The adapter map's slot: a GCHandle to the map, made on first use and kept for the process.
    private static unsafe gcroot<Dictionary<WeakReference, NETObjectAdapter>>* adapterTable;

    // WeakReference keys compare by their targets, so a new WeakReference to the same object finds its entry.
    private class WeakReferenceTargetComparer : IEqualityComparer<WeakReference>
    {
        public bool Equals(WeakReference x, WeakReference y)
        {
            object target = x.Target;
            return ReferenceEquals(x, y) || (target != null && ReferenceEquals(target, y.Target));
        }

        public int GetHashCode(WeakReference obj)
        {
            return RuntimeHelpers.GetHashCode(obj.Target);
        }
    }

    internal static unsafe Dictionary<WeakReference, NETObjectAdapter> GetAdapterMap()
    {
        if (adapterTable == null)
        {
            adapterTable = (gcroot<Dictionary<WeakReference, NETObjectAdapter>>*)@new(8);
            AllocAdapterTable(adapterTable, new Dictionary<WeakReference, NETObjectAdapter>(new WeakReferenceTargetComparer()));
        }
        return GetAdapterTable(adapterTable);
    }

    internal static void ReleaseAdapter(object obj)
    {
        if (obj != null)
        {
            GetAdapterMap().Remove(new WeakReference(obj));
        }
    }

    internal static void VisitTypeObjectChain(object obj)
    {
        ReleaseAdapter(obj);
    }

    // The .NET object that the host object stands for.
    internal static unsafe object GetNetObject(mcos.COSInterface* cosi)
    {
        foreach (KeyValuePair<WeakReference, NETObjectAdapter> entry in GetAdapterMap())
        {
            if (entry.Value.cosObject == cosi)
            {
                return entry.Key.Target;
            }
        }
        return null;
    }

    // The exception's message into the caller's buffer of errBuffLen characters: cut to fit, ended with '\0'.
    internal static unsafe void CopyExceptionMessage(Exception e, char* errMsg, uint errBuffLen)
    {
        if (errMsg == null || errBuffLen == 0)
        {
            return;
        }
        string message = e.Message;
        int length = (int)Math.Min((uint)message.Length, errBuffLen - 1);
        for (int i = 0; i < length; i++)
        {
            errMsg[i] = message[i];
        }
        errMsg[length] = '\0';
    }

    // The .NET key and value types of a host dictionary: those of its keys and of its values.
    internal static unsafe void GetDictionaryKeyAndValueTypes(mxArray_tag* mlDict, ref Type keyType, ref Type valType)
    {
        keyType = ElementTypeOf(NETMxArrayUtilities.getNetTypeFromMxArray(mxGetDictionaryKeys(mlDict)));
        valType = ElementTypeOf(NETMxArrayUtilities.getNetTypeFromMxArray(mxGetDictionaryValues(mlDict)));
    }

    private static Type ElementTypeOf(Type t)
    {
        return t.IsArray ? t.GetElementType() : t;
    }

    // The host class for a .NET type, known to the host by the type's full name.
    internal static unsafe mcos.COSClass* FindClassOfNetType(Type t)
    {
        IntPtr name = Marshal.StringToHGlobalAnsi(t.FullName);
        mcos.COSClass* cls = cosFindClass((sbyte*)name);
        Marshal.FreeHGlobal(name);
        return cls;
    }
}

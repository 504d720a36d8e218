// Stand-in for the host's object system (MCOS): classes known by name, with the .NET interfaces they implement and
// their methods; objects of those classes; calling a method of an object by name; releasing an object; and the value
// slots (COSValue) and identifier keys the module's thunks fill. Table-driven: a test or example defines a small host
// class in C# (DefineHostClass) and makes objects of it (NewHostObject), as the host would.
// A class is a block of unmanaged memory whose first word points to its name; an object is a block whose first word
// points to its class. A method takes its inputs as host arrays (nrhs, prhs) and answers its outputs (nlhs, plhs).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal unsafe delegate void HostMethod(mcos.COSInterface* self, int nlhs, mxArray_tag** plhs, int nrhs, mxArray_tag** prhs);

internal partial class Module1
{
    class HostClass
    {
        internal readonly List<IntPtr> interfaceNames = new List<IntPtr>();
        internal Dictionary<string, HostMethod> methods = new Dictionary<string, HostMethod>();
    }

    static readonly Dictionary<string, IntPtr> hostClassesByName = new Dictionary<string, IntPtr>();
    static readonly Dictionary<IntPtr, HostClass> hostClasses = new Dictionary<IntPtr, HostClass>();
    static readonly HashSet<IntPtr> liveHostObjects = new HashSet<IntPtr>();

    // The class of that name, made (with no interfaces and no methods) the first time it is asked for.
    internal static unsafe mcos.COSClass* cosFindClass(sbyte* name)
    {
        string className = new string(name);
        IntPtr cls;
        if (!hostClassesByName.TryGetValue(className, out cls))
        {
            cls = (IntPtr)@new(8);
            *(IntPtr*)cls = Marshal.StringToHGlobalAnsi(className);
            hostClassesByName[className] = cls;
            hostClasses[cls] = new HostClass();
        }
        return (mcos.COSClass*)cls;
    }

    // The host side: define a class, its .NET interfaces (assembly-qualified names) and its methods.
    internal static unsafe mcos.COSClass* DefineHostClass(string name, string[] interfaces, Dictionary<string, HostMethod> methods)
    {
        IntPtr text = Marshal.StringToHGlobalAnsi(name);
        mcos.COSClass* cls = cosFindClass((sbyte*)text);
        Marshal.FreeHGlobal(text);
        HostClass hostClass = hostClasses[(IntPtr)cls];
        hostClass.interfaceNames.Clear();
        foreach (string itf in interfaces) hostClass.interfaceNames.Add(Marshal.StringToHGlobalAnsi(itf));
        hostClass.methods = methods;
        return cls;
    }

    // The host side: a new object of a class.
    internal static unsafe mcos.COSInterface* NewHostObject(mcos.COSClass* cls)
    {
        mcos.COSClass** obj = (mcos.COSClass**)@new(8);
        *obj = cls;
        liveHostObjects.Add((IntPtr)obj);
        return (mcos.COSInterface*)obj;
    }

    internal static unsafe bool IsLiveHostObject(mcos.COSInterface* obj) => liveHostObjects.Contains((IntPtr)obj);

    internal static unsafe mcos.COSClass* cosGetClass(mcos.COSInterface* obj) => *(mcos.COSClass**)obj;
    internal static unsafe sbyte* cosGetClassName(mcos.COSClass* cls) => *(sbyte**)cls;
    internal static unsafe int cosGetInterfaceCount(mcos.COSClass* cls) => hostClasses[(IntPtr)cls].interfaceNames.Count;
    internal static unsafe sbyte* cosGetInterfaceName(mcos.COSClass* cls, int i) => (sbyte*)hostClasses[(IntPtr)cls].interfaceNames[i];

    internal static unsafe void cosCallMethod(mcos.COSInterface* obj, sbyte* name, int nlhs, mxArray_tag** plhs, int nrhs, mxArray_tag** prhs)
    {
        mcos.COSClass* cls = cosGetClass(obj);
        HostMethod method;
        if (!hostClasses[(IntPtr)cls].methods.TryGetValue(new string(name), out method))
        {
            throw new SEHException("No method '" + new string(name) + "' for class '" + new string(cosGetClassName(cls)) + "'.");
        }
        method(obj, nlhs, plhs, nrhs, prhs);
    }

    internal static unsafe void cosReleaseObject(mcos.COSInterface* obj)
    {
        if (liveHostObjects.Remove((IntPtr)obj)) delete(obj, 8);
    }

    // Value slots and identifier keys: a value holds one pointer; a key holds an object handle.
    internal static unsafe void InitCosValue(mcos.COSValue* value) => *(void**)value = null;
    internal static unsafe void InitCosValue(mcos.COSValue* value, void* item) => *(void**)value = item;
    internal static unsafe void* GetCosValuePointer(mcos.COSValue value) => *(void**)&value;
    internal static unsafe void InitIdentifierKey(mcos.IdentifierKey* key, mcos.ObjectHandle handle) => *(mcos.ObjectHandle*)key = handle;
    internal static unsafe void ResetIdentifierKey(mcos.IdentifierKey* key) => *(void**)key = null;
}

/*
 * Adapts native objects and .NET reflection for the interop layer through small static helpers on
 * the shared partial Module1, used by code outside this file. Most helpers take a raw pointer,
 * reinterpret it as another layout and forward to Destroy, Construct, CopyConstruct, Assign,
 * AssignMessageId or DestroyMessageId, then return the same pointer so calls can chain. The
 * exception-payload helpers copy an error object into a fresh 192-byte block and hand it back as a
 * clone_base pointer. The pure managed helpers classify System.Type values (jagged, dictionary,
 * delegate, non-primitive struct), rewrite reflection type names into a starred form, and list an
 * assembly's types even when loading some of them fails. A few numeric helpers clamp doubles to an
 * index range and report failures through errno.
 */
using MATLAB;
using MATLAB.NET;
using component_MATLAB.component_NET.catalog_NetConversion;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;
using resource_core;

using mwboost;
using mwboost.signals2;
using mwboost.signals2.detail;
using NativeLayouts;
using mwboost.detail;
using dotnetcli;
using mcos;
using component_MATLAB.component_NET.catalog_NamespaceProcessor;
using component_MATLAB.component_NET;

internal partial class Module1
{
    /// <summary>
    /// Copies exactly two bytes, read as one ushort, from t_ into a and returns a, so the copy is a
    /// plain value copy of the version number.
    /// </summary>
    [SpecialName]
    internal unsafe static mwboost.serialization.library_version_type* AssignLibraryVersion(mwboost.serialization.library_version_type* a, mwboost.serialization.library_version_type* t_)
    {
        *(ushort*)a = *(ushort*)t_;
        return a;
    }

    /// <summary>
    /// Destroys the object at a, seen through the Block16Bytes12 layout; the memory itself is not
    /// freed here.
    /// </summary>
    internal unsafe static void ReleaseBls(bls* a)
    {
        Destroy((Block16Bytes12*)a);
    }

    /// <summary>
    /// Always reports private access, whatever a points to; a is never read.
    /// </summary>
    internal unsafe static MemberAccess GetConstructorAccess(NETInterfaceImplPrivateCtor* a)
    {
        return MemberAccess.Private;
    }

    /// <summary>
    /// IsPrivateCtorSet always returns true and IsPrivateCtorClear always returns false, so callers
    /// that test either one see a fixed answer for every NETInterfaceImplPrivateCtor.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsPrivateCtorSet(NETInterfaceImplPrivateCtor* a)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsPrivateCtorClear(NETInterfaceImplPrivateCtor* a)
    {
        return false;
    }

    /// <summary>
    /// Runs the NETConstructor destructor on the same memory, so the private-constructor wrapper is
    /// torn down through the NETConstructor layout.
    /// </summary>
    internal unsafe static void ReleaseNetConstructor(NETInterfaceImplPrivateCtor* a)
    {
        Destroy((NETConstructor*)a);
    }

    /// <summary>
    /// Reads the managed object held by the gcroot handle in src and stores it into dst, so
    /// afterwards both handles point at the same managed object rather than at a copy.
    /// </summary>
    internal unsafe static void CopyNetTypeObject(NETTypeObject* src, NETTypeObject* dst)
    {
        object coreObj = GetHandleTarget((gcroot<object>*)src);
        SetNetTypeObjectHandle(dst, coreObj);
    }

    /// <summary>
    /// These four class-info checks return constants: enabled and visible are always true, disabled
    /// and hidden are always false, and the argument is never read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsClassInfoEnabled(NETInterfaceImplClassInfo* a)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsClassInfoDisabled(NETInterfaceImplClassInfo* a)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsClassInfoHidden(NETInterfaceImplClassInfo* a)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsClassInfoVisible(NETInterfaceImplClassInfo* a)
    {
        return true;
    }

    /// <summary>
    /// The bqn storage starts with a single foreign_weak_ptr_impl_base pointer, and this reads that
    /// pointer back.
    /// </summary>
    internal unsafe static foreign_weak_ptr_impl_base* GetWeakPtrImpl(bqn* a)
    {
        return *(foreign_weak_ptr_impl_base**)a;
    }

    /// <summary>
    /// Destroys the implementation object that the stored pointer points to; the bqn storage itself
    /// stays allocated.
    /// </summary>
    internal unsafe static void ReleaseWeakPtr(bqn* a)
    {
        Destroy(*(foreign_weak_ptr_impl_base**)a);
    }

    /// <summary>
    /// Overwrites the stored implementation pointer with p; whatever pointer was there before is
    /// not released here.
    /// </summary>
    internal unsafe static bqn* SetWeakPtrImpl(bqn* a, foreign_weak_ptr_impl_base* p)
    {
        *(foreign_weak_ptr_impl_base**)a = p;

        return a;
    }

    /// <summary>
    /// Views the invocation state through the bub layout and returns the slot holder GetSlotHolder
    /// finds there.
    /// </summary>
    internal unsafe static bsj* GetInvocationSlotHolder(bru.invocation_state* a)
    {
        return GetSlotHolder((bub*)a);
    }

    /// <summary>
    /// Copy-constructs the btd view of a into the storage at b and returns b, so b must point at
    /// writable storage large enough for that layout.
    /// </summary>
    internal unsafe static bta* CopyInvocationBuffer(bsj* a, bta* b)
    {
        CopyConstructInto((btd*)a, b);

        return b;
    }

    /// <summary>
    /// Returns a unchanged; group_compare is accepted but never used.
    /// </summary>
    internal unsafe static btb* IdentityWithGroupCompare(btb* a, bnd* group_compare)
    {
        return a;
    }

    internal unsafe static btb* Identity(btb* a)
    {
        return a;
    }

    internal unsafe static mwboost.exception_detail.clone_base* CloneExceptionPayload1(foundation.core.except.MemoryBlock94* a)
    {
        var block = (foundation.core.except.MemoryBlock94*)@new(192uL);
        foundation.core.except.MemoryBlock94* clone = null;
        bool __flagWasSet = false;
        try {
            if (block != null) 
            {
                clone = CopyConstruct(block, a);
            }
            // The flag becomes true only after CopyConstruct has returned, or after a null
            // allocation, so the finally block frees the memory only on the exception path.
            __flagWasSet = true;
        }
        finally {
            // Runs when CopyConstruct threw; @delete with a null block is reached only if the
            // allocation itself failed before the flag was set.
            if (!__flagWasSet) 
            {
                @delete((void*)block, 192uL);
            }
        }
        
        return (mwboost.exception_detail.clone_base*)clone;
    }

    /// <summary>
    /// Returns the message pointer that GetExceptionWhat produces for the IException view of the
    /// payload.
    /// </summary>
    internal unsafe static sbyte* GetExceptionMessage1(foundation.core.except.MemoryBlock94* a)
    {
        return GetExceptionWhat((foundation.core.except.IException*)a);
    }

    /// <summary>
    /// Follows the same allocate, copy and free-on-throw steps as CloneExceptionPayload1, using the
    /// MemoryBlock95 layout and the same 192-byte size.
    /// </summary>
    internal unsafe static mwboost.exception_detail.clone_base* CloneExceptionPayload2(foundation.core.except.MemoryBlock95* a)
    {
        var block = (foundation.core.except.MemoryBlock95*)@new(192uL);
        foundation.core.except.MemoryBlock95* clone = null;
        bool __flagWasSet = false;
        try {
            if (block != null) 
            {
                clone = CopyConstruct(block, a);
            }
            __flagWasSet = true;
        }
        finally {
            if (!__flagWasSet) 
            {
                @delete((void*)block, 192uL);
            }
        }
        
        return (mwboost.exception_detail.clone_base*)clone;
    }

    internal unsafe static sbyte* GetExceptionMessage2(foundation.core.except.MemoryBlock95* a)
    {
        return GetExceptionWhat((foundation.core.except.IException*)a);
    }

    /// <summary>
    /// Same clone steps for MemoryBlock96. A copy that fails frees the block, and a null allocation
    /// yields null.
    /// </summary>
    internal unsafe static mwboost.exception_detail.clone_base* CloneExceptionPayload3(foundation.core.except.MemoryBlock96* a)
    {
        var block = (foundation.core.except.MemoryBlock96*)@new(192uL);
        foundation.core.except.MemoryBlock96* clone = null;
        bool __flagWasSet = false;
        try {
            if (block != null) 
            {
                clone = CopyConstruct(block, a);
            }
            __flagWasSet = true;
        }
        finally {
            if (!__flagWasSet) 
            {
                @delete((void*)block, 192uL);
            }
        }
        
        return (mwboost.exception_detail.clone_base*)clone;
    }

    internal unsafe static sbyte* GetExceptionMessage3(foundation.core.except.MemoryBlock96* a)
    {
        return GetExceptionWhat((foundation.core.except.IException*)a);
    }

    /// <summary>
    /// Same clone steps for MemoryBlock98.
    /// </summary>
    internal unsafe static mwboost.exception_detail.clone_base* CloneExceptionPayload4(foundation.core.except.MemoryBlock98* a)
    {
        var block = (foundation.core.except.MemoryBlock98*)@new(192uL);
        foundation.core.except.MemoryBlock98* clone = null;
        bool __flagWasSet = false;
        try {
            if (block != null) 
            {
                clone = CopyConstruct(block, a);
            }
            __flagWasSet = true;
        }
        finally {
            if (!__flagWasSet) 
            {
                @delete((void*)block, 192uL);
            }
        }
        
        return (mwboost.exception_detail.clone_base*)clone;
    }

    internal unsafe static sbyte* GetExceptionMessage4(foundation.core.except.MemoryBlock98* a)
    {
        return GetExceptionWhat((foundation.core.except.IException*)a);
    }

    /// <summary>
    /// Same clone steps for MemoryBlock93.
    /// </summary>
    internal unsafe static mwboost.exception_detail.clone_base* CloneExceptionPayload5(foundation.core.except.MemoryBlock93* a)
    {
        var block = (foundation.core.except.MemoryBlock93*)@new(192uL);
        foundation.core.except.MemoryBlock93* clone = null;
        bool __flagWasSet = false;
        try {
            if (block != null) 
            {
                clone = CopyConstruct(block, a);
            }
            __flagWasSet = true;
        }
        finally {
            if (!__flagWasSet) 
            {
                @delete((void*)block, 192uL);
            }
        }
        
        return (mwboost.exception_detail.clone_base*)clone;
    }

    internal unsafe static sbyte* GetExceptionMessage5(foundation.core.except.MemoryBlock93* a)
    {
        return GetExceptionWhat((foundation.core.except.IException*)a);
    }

    /// <summary>
    /// Same clone steps for MemoryBlock92; each Clone/GetExceptionMessage pair serves one payload
    /// type.
    /// </summary>
    internal unsafe static mwboost.exception_detail.clone_base* CloneExceptionPayload6(foundation.core.except.MemoryBlock92* a)
    {
        var block = (foundation.core.except.MemoryBlock92*)@new(192uL);
        foundation.core.except.MemoryBlock92* clone = null;
        bool __flagWasSet = false;
        try {
            if (block != null) 
            {
                clone = CopyConstruct(block, a);
            }
            __flagWasSet = true;
        }
        finally {
            if (!__flagWasSet) 
            {
                @delete((void*)block, 192uL);
            }
        }
        
        return (mwboost.exception_detail.clone_base*)clone;
    }

    internal unsafe static sbyte* GetExceptionMessage6(foundation.core.except.MemoryBlock92* a)
    {
        return GetExceptionWhat((foundation.core.except.IException*)a);
    }

    /// <summary>
    /// Placement form: no memory is allocated, and the object is built in the storage _Where
    /// already points to, which is returned as is.
    /// </summary>
    internal unsafe static void* PlacementNew(ulong __unnamed000, void* _Where, aa.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Paired with the placement form above and deliberately empty, because that form allocated
    /// nothing that could be freed.
    /// </summary>
    internal unsafe static void @delete(void* A_0, void* A_1, aa.__clr_placement_new_t A_2)
    {
    }

    /// <summary>
    /// Frees p with utFree; a is not read and is only there to select this overload.
    /// </summary>
    internal unsafe static void ReleaseUtMemory(__utFreeDestructor* a, void* p)
    {
        utFree(p);
    }

    /// <summary>
    /// The Report* helpers in this file do not report anything themselves: each one destroys the
    /// message-id object at a through its BaseMsgID base.
    /// </summary>
    internal unsafe static void ReportNetCoreGacError(NETCoreGACError* a)
    {
        DestroyMessageId((resource_core.BaseMsgID*)a);
    }

    internal unsafe static void ReportNetCoreGenericError(NETCoreGenericError* a)
    {
        DestroyMessageId((resource_core.BaseMsgID*)a);
    }

    internal unsafe static void ReportNetExceptionMessage(NETExceptionMessage* a)
    {
        DestroyMessageId((resource_core.BaseMsgID*)a);
    }

    /// <summary>
    /// Returns null for a null pointer; otherwise returns the managed object that the gcroot handle
    /// inside the NETTypeObject refers to.
    /// </summary>
    internal unsafe static object ConvertNetObjectToManaged(NETTypeObject* netObj)
    {
        object retObj = null;
        
        if (netObj != null) retObj = GetHandleTarget((gcroot<object>*)netObj);
        
        return retObj;
    }

    /// <summary>
    /// Turns a reflection type name into a starred form. Example:
    /// "System.Collections.Generic.List`1[System.Int32]" loses its namespace in step 1 to become
    /// "List`1[System.Int32]", step 2 drops "`1" to give "List[System.Int32]", and step 3 gives
    /// "List&lt;System*Int32&gt;". A null name comes back as null.
    /// </summary>
    internal static string NormalizeNetTypeName(string netName)
    {
        string fullName = netName;
                
        if (netName != null)
        {
            int index;
            int idxDot;
            int dotMax = -1;
            
            // (1) Get rid of the namespace qualification of the input name
            idxDot = netName.IndexOf('`');
            // The search starts at index 1, so a dot in position 0 is never taken as a namespace
            // separator.
            index = netName.IndexOf('.', 1);
            if ((index != -1))
            {
                // Only dots before the first backtick count, so dots inside generic arguments are
                // kept. When the name has no backtick, idxDot is -1, the loop does not run and the
                // namespace stays: "System.String" ends as "System*String".
                while ((index < idxDot) && (index != -1))
                {
                    dotMax = index;
                    index = netName.IndexOf('.', (index + 1));
                    
                    if (index == -1)
                        break;
                }
                // dotMax is the last namespace dot found; removing up to and including it leaves
                // the bare type name, e.g. "Ns.Outer`1+Inner" becomes "Outer`1+Inner".
                if (dotMax != -1)
                {
                    //remove the namespace part
                    fullName = netName.Remove(0, dotMax + 1);
                }
            }
            
            // (2) remove the generic arity markers
            index = fullName.IndexOf('`');
            // The loop repeats until no backtick is left, so every arity marker in nested or
            // argument names is handled, one per pass.
            if (index != -1)
            {
                do
                {
                    // With a nested type, the arity and the '+' are replaced by one dot:
                    // "Outer`1+Inner" becomes "Outer.Inner", which step 3 then turns into
                    // "Outer*Inner".
                    idxDot = fullName.IndexOf('+', index);
                    if (idxDot == -1)
                    {
                        // With no nested type, the arity runs up to the '[' of the generic
                        // arguments, or to the end of the string when there is none, and that span
                        // is cut out.
                        idxDot = fullName.IndexOf('[', index);
                        if (idxDot == -1) idxDot = fullName.Length;
                        fullName = fullName.Remove(index, idxDot - index);
                    }
                    else
                    {
                        fullName = fullName.Remove(index, (idxDot - index) + 1);
                        fullName = fullName.Insert(index, ".");
                    }

                    index = fullName.IndexOf('`');

                } while (index != -1);
            }

            // (3) Replace namespaces and diamonds with more c++ style chars
            fullName = fullName.Replace('[', '<');
            fullName = fullName.Replace(']', '>');
            // Every remaining dot becomes '*', including the dots inside generic arguments and
            // those added for nested types.
            fullName = fullName.Replace('.', '*');
        }

        return fullName;
    }

    /// <summary>
    /// Reference types and enums give false; any other value type gives true unless the conversion
    /// maps list it as primitive. t must not be null, because t.IsValueType is read at once.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNonPrimitiveValueType(System.Type t)
    {
        bool isValueNonEnum = false;

        if (t.IsValueType && !t.IsEnum)
        {
            isValueNonEnum = !NETConversionMaps.Instance.IsPrimitiveType(t);
        }
        
        return isValueNonEnum;
    }

    internal unsafe static void ReportTypeLoadError(TYPELOAD_ERR* a)
    {
        DestroyMessageId((resource_core.BaseMsgID*)a);
    }

    /// <summary>
    /// MulticastDelegate itself derives from Delegate, so the second test alone decides the result.
    /// Because IsSubclassOf excludes the type itself, typeof(Delegate) gives false, while
    /// typeof(MulticastDelegate) gives true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsDelegateType(System.Type t)
    {
        return (
                            (t.IsSubclassOf(typeof(System.MulticastDelegate)) 
            ||  t.IsSubclassOf(typeof(System.Delegate))));
    }

    /// <summary>
    /// Types in the global namespace have a null Namespace and give false. The prefix test also
    /// matches any longer namespace that starts with the same text, and it uses the
    /// culture-sensitive StartsWith overload.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsMatlabClassAdaptorNamespace(System.Type t)
    {
        var adaptorNamespace = "MATLABClassAdaptors";
            return t.Namespace != null && t.Namespace.StartsWith(adaptorNamespace);
    }

    /// <summary>
    /// True only when the runtime type's full name is exactly the generic COM wrapper name; null
    /// gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsComObject(object obj)
    {
        var bObjIsTunneled = false;

        if (obj != null)
            bObjIsTunneled = (obj.GetType().FullName == "System.__ComObject");
        
        return bObjIsTunneled;
    }

    /// <summary>
    /// An array counts as jagged when its element type is itself an array: int[][] and int[,][]
    /// give true, int[,] gives false, and null gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsJaggedArrayType(System.Type t)
    {
        bool bIsJagged = false;

        if (t != null)
        {
            if ((t.IsArray == true) && (t.HasElementType == true))
            {
                bIsJagged = (t.GetElementType().IsArray == true);
            }
        }

        return bIsJagged;
    }

    /// <summary>
    /// Looks up the .NET type recorded for the array and applies the jagged test to it; if no type
    /// is found, the null type makes the answer false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsJaggedArrayMxArray(mxArray_tag* obj)
    {
        return IsJaggedArrayType(dotnetcli.NETMxArrayUtilities.getNetTypeFromMxArray(obj));
    }

    internal unsafe static void ReportNoNamespaceError(NONAMESPACE* a)
    {
        DestroyMessageId((resource_core.BaseMsgID*)a);
    }

    internal unsafe static void ReportNamespaceError(NAMESPACE_ERR* a)
    {
        DestroyMessageId((resource_core.BaseMsgID*)a);
    }

    /// <summary>
    /// Destroys the COSInterfacePtr held in the ReferenceSlot's storage.
    /// </summary>
    internal unsafe static void ReleaseCosInterfacePtr(ReferenceSlot* a)
    {
        Destroy((mcos.COSInterfacePtr*)a);
    }

    /// <summary>
    /// Peels array levels until a non-array element type remains, and returns that type. *numDims
    /// is never reset on entry, so the caller must initialize it; with 0 going in, int[][] gives 2
    /// with the flag false. A level whose rank is not 1 sets the flag and restarts the count:
    /// int[][,] gives 1 with the flag true. A non-array type is returned unchanged, and only the
    /// flag is written.
    /// </summary>
    internal unsafe static System.Type GetArrayRankAndElementType(System.Type t, ulong* numDims, bool* isMultDimJagged)
    {
        *isMultDimJagged = false;
        
        if (t.IsArray)
        {
            while(t.IsArray)
            {
                // The reset to 0, followed by the increment below, means a multidimensional level
                // always leaves the count at 1, however many levels came before it.
                if (t.GetArrayRank() != 1) 
                {
                    *isMultDimJagged = true;
                    *numDims = 0;
                }
                (*numDims)++;
                t = t.GetElementType();
            } 
        }
        
        return t;
    }

    /// <summary>
    /// Returns the assembly's types followed by its forwarded types. Duplicates are not removed,
    /// and a forwarding lookup that fails simply contributes nothing.
    /// </summary>
    internal static IEnumerable<Type> GetAssemblyTypesSafe(Assembly a)
    {
        IEnumerable<Type> types = new Type[0];

        try
        {
            // GetTypes throws when some types cannot be loaded, for example
            // ReflectionTypeLoadException; in that case only the public exported types are used
            // instead.
            types = a.GetTypes();
        }
        catch (System.Exception)
        {
            // If GetExportedTypes also throws, that exception is not caught here and leaves the
            // method.
            types = a.GetExportedTypes();
        }

        IEnumerable<Type> fwdTypes = new Type[0];
        try
        {
            fwdTypes = a.GetForwardedTypes();
        }
        catch (System.Exception)
        {
            //a.GetForwardedTypes failed.
        }

        // Both sequences are already built arrays, so the lazy Concat does not run any more
        // reflection when it is enumerated.
        return (types.Concat(fwdTypes));
                
    }

    internal unsafe static void ReportDictionaryNotConfigured(key_DictionaryNotConfigured* a)
    {
        DestroyMessageId((resource_core.BaseMsgID*)a);
    }

    /// <summary>
    /// ReleaseHrCjd and ReleaseHrCje both destroy their storage through the StreamBuffer layout.
    /// </summary>
    internal unsafe static void ReleaseHrCjd(cjd* a)
    {
        Destroy((StreamBuffer*)a);
    }

    internal unsafe static void ReleaseHrCje(cje* a)
    {
        Destroy((StreamBuffer*)a);
    }

    internal unsafe static void ReportCouldNotFindNetType(component_MATLAB.component_NET.catalog_NetConversion.key_CouldNotFindNetType* a)
    {
        DestroyMessageId((resource_core.BaseMsgID*)a);
    }
    /// <summary>
    /// Matches only the dictionary types themselves, not classes that implement them.
    /// Dictionary&lt;string,int&gt; reduces to Dictionary&lt;,&gt; and gives true;
    /// SortedDictionary&lt;,&gt; and Hashtable give false; the non-generic IDictionary interface
    /// gives true. Null gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsDictionaryType(Type netType)
    {
        if (null == netType) return false;

        // A constructed generic type is reduced to its open definition, so any type arguments
        // match; a non-generic type is compared as it is.
        var netTypeGenericDefinition = netType.IsGenericType ? netType.GetGenericTypeDefinition() : netType;

        // Calling GetGenericTypeDefinition on an already open definition returns that same type,
        // so this is simply Dictionary<,>.
        Type dictionaryType = typeof(Dictionary<,>).GetGenericTypeDefinition();
        if(netTypeGenericDefinition == dictionaryType) return true;

        dictionaryType = typeof(IDictionary<,>).GetGenericTypeDefinition();
        if(netTypeGenericDefinition == dictionaryType) return true;

        dictionaryType = typeof(IReadOnlyDictionary<,>).GetGenericTypeDefinition();
        if(netTypeGenericDefinition == dictionaryType) return true;

        // The non-generic interface is compared directly because it has no generic definition to
        // reduce to.
        dictionaryType = typeof(System.Collections.IDictionary);
        return netTypeGenericDefinition == dictionaryType;
    }

    /// <summary>
    /// Returns a without copying anything from A_0. The same holds for AssignBsg, AssignBtv,
    /// AssignBug, AssignBus, AssignBsx and AssignBrs, so assigning any of these types leaves the
    /// target as it was.
    /// </summary>
    [SpecialName]
    internal unsafe static brp* AssignBrp(brp* a, brp* A_0) =>
	    a;

    internal unsafe static void ReleaseBtc(bsm* a)
    {
        Destroy((Block24Bytes01*)a);
    }

    /// <summary>
    /// Default-constructs a bup in place over the existing storage and returns the same pointer;
    /// the Reset and Apply helpers below follow this pattern, some with constructor arguments.
    /// </summary>
    internal unsafe static Block8Bytes48* ResetBum(Block8Bytes48* a)
    {
        Construct((bup*)a);
        
        return a;
    }

    internal unsafe static bta* ApplyBuqWithArgs(bta* a, bun* A_0, buo* A_1)
    {
        Construct((buq*)a, A_0, A_1);
        
        return a;
    }

    /// <summary>
    /// Builds the buq layout inside bjv storage with the two arguments, exactly as ApplyBuqWithArgs
    /// does for bta.
    /// </summary>
    internal unsafe static bjv* ApplyBjvWithArgs(bjv* a, bun* A_0, buo* A_1)
    {
        Construct((buq*)a, A_0, A_1);
        
        return a;
    }

    internal unsafe static Block8Bytes64* ApplyBjwWithArgs(Block8Bytes64* a, buw* A_0, buf* A_1)
    {
        Construct((bup*)a, A_0, A_1);
        
        return a;
    }

    internal unsafe static Block8Bytes48* ResetBumWithArgs(Block8Bytes48* a, buw* A_0, buf* A_1)
    {
        Construct((bup*)a, A_0, A_1);
        
        return a;
    }

    internal unsafe static bjv* ResetBjv(bjv* a)
    {
        Construct((buq*)a);
        
        return a;
    }

    [SpecialName]
    internal unsafe static bsg* AssignBsg(bsg* a, bsg* A_0) =>
	    a;

    /// <summary>
    /// Unlike the empty assignments, this one copies: it forwards to Assign through the bkj view of
    /// both slots.
    /// </summary>
    [SpecialName]
    internal unsafe static slot_base* AssignSlotBase(slot_base* a, slot_base* A_0)
    {
        Assign((bkj*)a, (bkj*)A_0);

        return a;
    }

    [SpecialName]
    internal unsafe static btv* AssignBtv(btv* a, btv* A_0) =>
	    a;

    [SpecialName]
    internal unsafe static bug* AssignBug(bug* a, bug* A_0) =>
	    a;

    [SpecialName]
    internal unsafe static bus* AssignBus(bus* a, bus* A_0) =>
	    a;

    /// <summary>
    /// Always runs the destructor; bit 0 of flags then decides whether the 24-byte storage is freed
    /// as well. With flags 1 the object is destroyed and freed; with flags 0 it is only destroyed,
    /// which suits memory the caller still owns. The returned pointer must not be used after a
    /// free.
    /// </summary>
    internal unsafe static void* DestroyBqk(bqk* a, uint flags)
    {
        Destroy(a);
        if ((flags & 1) != 0) @delete((void*)a, 24UL);
        return a;
    }

    /// <summary>
    /// Same destroy-then-maybe-free pattern, freeing 40 bytes when bit 0 of flags is set.
    /// </summary>
    internal unsafe static void* DestroyJsonValue(foundation.json.Value* a, uint flags)
    {
        Destroy(a);
        if ((flags & 1) != 0) @delete((void*)a, 40UL);
        return a;
    }

    /// <summary>
    /// Copies the message-id data from A_0 into a through the BaseMsgID view; each Assign* helper
    /// of this kind does the same for its own error key.
    /// </summary>
    [SpecialName]
    internal unsafe static SECURITY* AssignSecurity(SECURITY* a, SECURITY* A_0)
    {
        AssignMessageId((resource_core.BaseMsgID*)a, (resource_core.BaseMsgID*)A_0);

        return a;
    }

    [SpecialName]
    internal unsafe static INVALIDOBJECT* AssignInvalidObject(INVALIDOBJECT* a, INVALIDOBJECT* A_0)
    {
        AssignMessageId((resource_core.BaseMsgID*)a, (resource_core.BaseMsgID*)A_0);

        return a;
    }

    [SpecialName]
    internal unsafe static CLRException* AssignClrException(CLRException* a, CLRException* A_0)
    {
        AssignMessageId((resource_core.BaseMsgID*)a, (resource_core.BaseMsgID*)A_0);

        return a;
    }

    [SpecialName]
    internal unsafe static GetPackageError* AssignGetPackageError(GetPackageError* a, GetPackageError* A_0)
    {
        AssignMessageId((resource_core.BaseMsgID*)a, (resource_core.BaseMsgID*)A_0);

        return a;
    }

    [SpecialName]
    internal unsafe static key_DictionaryNotConfigured* AssignDictionaryNotConfigured(key_DictionaryNotConfigured* a, key_DictionaryNotConfigured* A_0)
    {
        AssignMessageId((resource_core.BaseMsgID*)a, (resource_core.BaseMsgID*)A_0);

        return a;
    }

    [SpecialName]
    internal unsafe static key_CouldNotFindNetType* AssignCouldNotFindNetType(key_CouldNotFindNetType* a, key_CouldNotFindNetType* A_0)
    {
        AssignMessageId((resource_core.BaseMsgID*)a, (resource_core.BaseMsgID*)A_0);

        return a;
    }

    /// <summary>
    /// Same clone steps as CloneExceptionPayload1, here for MemoryBlock75: a 192-byte block that is
    /// freed if the copy throws.
    /// </summary>
    internal unsafe static mwboost.exception_detail.clone_base* CloneExceptionPayload7(foundation.core.except.MemoryBlock75* a)
    {
        var block = (foundation.core.except.MemoryBlock75*)@new(192uL);
        foundation.core.except.MemoryBlock75* clone = null;
        bool __flagWasSet = false;
        try {
            if (block != null) 
            {
                clone = CopyConstruct(block, a);
            }
            __flagWasSet = true;
        }
        finally {
            if (!__flagWasSet) 
            {
                @delete((void*)block, 192uL);
            }
        }
        
        return (mwboost.exception_detail.clone_base*)clone;
    }

    internal unsafe static sbyte* GetExceptionMessage7(foundation.core.except.MemoryBlock75* a)
    {
        return GetExceptionWhat((foundation.core.except.IException*)a);
    }

    /// <summary>
    /// Same clone steps for MemoryBlock80.
    /// </summary>
    internal unsafe static mwboost.exception_detail.clone_base* CloneExceptionPayload8(foundation.core.except.MemoryBlock80* a)
    {
        var block = (foundation.core.except.MemoryBlock80*)@new(192uL);
        foundation.core.except.MemoryBlock80* clone = null;
        bool __flagWasSet = false;
        try {
            if (block != null) 
            {
                clone = CopyConstruct(block, a);
            }
            __flagWasSet = true;
        }
        finally {
            if (!__flagWasSet) 
            {
                @delete((void*)block, 192uL);
            }
        }
        
        return (mwboost.exception_detail.clone_base*)clone;
    }

    internal unsafe static sbyte* GetExceptionMessage8(foundation.core.except.MemoryBlock80* a)
    {
        return GetExceptionWhat((foundation.core.except.IException*)a);
    }

    /// <summary>
    /// Same clone steps for cjr.
    /// </summary>
    internal unsafe static mwboost.exception_detail.clone_base* CloneExceptionPayload9(foundation.core.except.cjr* a)
    {
        var block = (foundation.core.except.cjr*)@new(192uL);
        foundation.core.except.cjr* clone = null;
        bool __flagWasSet = false;
        try {
            if (block != null) 
            {
                clone = CopyConstruct(block, a);
            }
            __flagWasSet = true;
        }
        finally {
            if (!__flagWasSet) 
            {
                @delete((void*)block, 192uL);
            }
        }
        
        return (mwboost.exception_detail.clone_base*)clone;
    }

    internal unsafe static sbyte* GetExceptionMessage9(foundation.core.except.cjr* a)
    {
        return GetExceptionWhat((foundation.core.except.IException*)a);
    }

    /// <summary>
    /// Same clone steps for MemoryBlock03.
    /// </summary>
    internal unsafe static mwboost.exception_detail.clone_base* CloneExceptionPayload10(foundation.core.except.MemoryBlock03* a)
    {
        var block = (foundation.core.except.MemoryBlock03*)@new(192uL);
        foundation.core.except.MemoryBlock03* clone = null;
        bool __flagWasSet = false;
        try {
            if (block != null) 
            {
                clone = CopyConstruct(block, a);
            }
            __flagWasSet = true;
        }
        finally {
            if (!__flagWasSet) 
            {
                @delete((void*)block, 192uL);
            }
        }
        
        return (mwboost.exception_detail.clone_base*)clone;
    }

    internal unsafe static sbyte* GetExceptionMessage10(foundation.core.except.MemoryBlock03* a)
    {
        return GetExceptionWhat((foundation.core.except.IException*)a);
    }

    /// <summary>
    /// Each ReleaseSpCounted helper destroys its storage through the shared sp_counted_base layout.
    /// </summary>
    internal unsafe static void ReleaseSpCountedCbm(DetailBlob14* a)
    {
        Destroy((mwboost.detail.sp_counted_base*)a);
    }

    internal unsafe static void ReleaseSpCountedCbr(DetailBlob12* a)
    {
        Destroy((mwboost.detail.sp_counted_base*)a);
    }

    internal unsafe static void ReleaseSpCountedCbx(DetailBlob13* a)
    {
        Destroy((mwboost.detail.sp_counted_base*)a);
    }

    /// <summary>
    /// Releases the Win32 critical section held in the mutex, then frees its 40 bytes only if bit 0
    /// of flags is set.
    /// </summary>
    internal unsafe static void* DestroyMutex(mwboost.signals2.mutex* a, uint flags)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)a);
        if ((flags & 1) != 0) @delete((void*)a, 40UL);
        return a;
    }

    [SpecialName]
    internal unsafe static bsx* AssignBsx(bsx* a, bsx* A_0) =>
	    a;

    internal unsafe static void ReleaseSpCountedCcd(DetailBlob15* a)
    {
        Destroy((mwboost.detail.sp_counted_base*)a);
    }

    internal unsafe static void ReleaseSpCountedCce(DetailBlob11* a)
    {
        Destroy((mwboost.detail.sp_counted_base*)a);
    }

    [SpecialName]
    internal unsafe static brs* AssignBrs(brs* a, brs* A_0) =>
	    a;

    /// <summary>
    /// Destroys the implementation object that the weak pointer stores, then frees the 8-byte
    /// holder itself if bit 0 of flags is set.
    /// </summary>
    internal unsafe static void* DestroyForeignVoidWeakPtr(foreign_void_weak_ptr* a, uint flags)
    {
        Destroy(*(foreign_weak_ptr_impl_base**)a);
        if ((flags & 1) != 0) @delete((void*)a, 8UL);
        return a;
    }

    internal unsafe static void* PlacementNewBoost(ulong __unnamed000, void* _Where, q.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal unsafe static void @delete(void* A_0, void* A_1, q.__clr_placement_new_t A_2)
    {
    }

    /// <summary>
    /// Turns a double into an index by truncating toward zero: 3.7 gives 3. Values outside [0,
    /// MaxIndex] are clamped and errno is set. NaN sets EDOM and returns MaxIndex. Positive
    /// overflow or infinity sets ERANGE and returns MaxIndex. Any negative value, even -0.5, sets
    /// ERANGE and returns 0.
    /// </summary>
    internal unsafe static ulong utDbl2Index(double x)
    {
        const ulong MaxIndex = 281474976710655UL;
        const int EDOM = 33;
        const int ERANGE = 34;

        // Every comparison with NaN is false, so NaN always skips this branch and falls through to
        // the checks below.
        if (x <= MaxIndex && x >= 0)
            return (ulong)x;

        // This check has to come before the sign test, because x > 0 is false for NaN and would
        // otherwise return 0.
        if (double.IsNaN(x))
        {
            *_errno() = EDOM;
            return MaxIndex;
        }
        
        *_errno() = ERANGE;
        return x > 0 ? MaxIndex : 0UL;
    }

    internal static double GetDoubleMaxValue()
    {
        return double.MaxValue;
    }

    internal static double GetAbsoluteValue(double x)
    {
        return Math.Abs(x);
    }

    /// <summary>
    /// Comparing the absolute value with double.MaxValue gives false for both infinities and for
    /// NaN; IsFiniteDoubleC and IsFiniteDoubleK use the same test.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsFiniteDoubleB(double x)
    {
        return Math.Abs(x) <= GetDoubleMaxValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsFiniteDoubleC(double x)
    {
        return Math.Abs(x) <= GetDoubleMaxValue();
    }

    /// <summary>
    /// Adds up the ranks of every array level: int[][,] gives 1 + 2 = 3, and a non-array object
    /// gives 0. arrObj must not be null, because GetType is called on it straight away.
    /// </summary>
    internal static int CountArrayRank(object arrObj)
    {
        int dims = 0;

        var arrType = arrObj.GetType();
        if (arrType.IsArray == true)
        {
            while(arrType.IsArray)
            {
                dims += arrType.GetArrayRank();
                arrType = arrType.GetElementType();
            } 
        }

        return dims;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsFiniteDoubleK(double x)
    {
        return Math.Abs(x) <= GetDoubleMaxValue();
    }

    /// <summary>
    /// Same clone steps for MemoryBlock06.
    /// </summary>
    internal unsafe static mwboost.exception_detail.clone_base* CloneExceptionPayload11(foundation.core.except.MemoryBlock06* a)
    {
        var block = (foundation.core.except.MemoryBlock06*)@new(192uL);
        foundation.core.except.MemoryBlock06* clone = null;
        bool __flagWasSet = false;
        try {
            if (block != null) 
            {
                clone = CopyConstruct(block, a);
            }
            __flagWasSet = true;
        }
        finally {
            if (!__flagWasSet) 
            {
                @delete((void*)block, 192uL);
            }
        }
        
        return (mwboost.exception_detail.clone_base*)clone;
    }

    internal unsafe static sbyte* GetExceptionMessage11(foundation.core.except.MemoryBlock06* a)
    {
        return GetExceptionWhat((foundation.core.except.IException*)a);
    }

    /// <summary>
    /// Same clone steps for MemoryBlock23.
    /// </summary>
    internal unsafe static mwboost.exception_detail.clone_base* CloneExceptionPayload12(foundation.core.except.MemoryBlock23* a)
    {
        var block = (foundation.core.except.MemoryBlock23*)@new(192uL);
        foundation.core.except.MemoryBlock23* clone = null;
        bool __flagWasSet = false;
        try {
            if (block != null) 
            {
                clone = CopyConstruct(block, a);
            }
            __flagWasSet = true;
        }
        finally {
            if (!__flagWasSet) 
            {
                @delete((void*)block, 192uL);
            }
        }
        
        return (mwboost.exception_detail.clone_base*)clone;
    }

    internal unsafe static sbyte* GetExceptionMessage12(foundation.core.except.MemoryBlock23* a)
    {
        return GetExceptionWhat((foundation.core.except.IException*)a);
    }

    /// <summary>
    /// Same clone steps for MemoryBlock27.
    /// </summary>
    internal unsafe static mwboost.exception_detail.clone_base* CloneExceptionPayload13(foundation.core.except.MemoryBlock27* a)
    {
        var block = (foundation.core.except.MemoryBlock27*)@new(192uL);
        foundation.core.except.MemoryBlock27* clone = null;
        bool __flagWasSet = false;
        try {
            if (block != null) 
            {
                clone = CopyConstruct(block, a);
            }
            __flagWasSet = true;
        }
        finally {
            if (!__flagWasSet) 
            {
                @delete((void*)block, 192uL);
            }
        }
        
        return (mwboost.exception_detail.clone_base*)clone;
    }

    internal unsafe static sbyte* GetExceptionMessage13(foundation.core.except.MemoryBlock27* a)
    {
        return GetExceptionWhat((foundation.core.except.IException*)a);
    }

    /// <summary>
    /// Same clone steps for MemoryBlock28.
    /// </summary>
    internal unsafe static mwboost.exception_detail.clone_base* CloneExceptionPayload14(foundation.core.except.MemoryBlock28* a)
    {
        var block = (foundation.core.except.MemoryBlock28*)@new(192uL);
        foundation.core.except.MemoryBlock28* clone = null;
        bool __flagWasSet = false;
        try {
            if (block != null) 
            {
                clone = CopyConstruct(block, a);
            }
            __flagWasSet = true;
        }
        finally {
            if (!__flagWasSet) 
            {
                @delete((void*)block, 192uL);
            }
        }
        
        return (mwboost.exception_detail.clone_base*)clone;
    }

    internal unsafe static sbyte* GetExceptionMessage14(foundation.core.except.MemoryBlock28* a)
    {
        return GetExceptionWhat((foundation.core.except.IException*)a);
    }

    /// <summary>
    /// Same clone steps for MemoryBlock26.
    /// </summary>
    internal unsafe static mwboost.exception_detail.clone_base* CloneExceptionPayload15(foundation.core.except.MemoryBlock26* a)
    {
        var block = (foundation.core.except.MemoryBlock26*)@new(192uL);
        foundation.core.except.MemoryBlock26* clone = null;
        bool __flagWasSet = false;
        try {
            if (block != null) 
            {
                clone = CopyConstruct(block, a);
            }
            __flagWasSet = true;
        }
        finally {
            if (!__flagWasSet) 
            {
                @delete((void*)block, 192uL);
            }
        }
        
        return (mwboost.exception_detail.clone_base*)clone;
    }

    internal unsafe static sbyte* GetExceptionMessage15(foundation.core.except.MemoryBlock26* a)
    {
        return GetExceptionWhat((foundation.core.except.IException*)a);
    }

    /// <summary>
    /// Same clone steps for MemoryBlock25.
    /// </summary>
    internal unsafe static mwboost.exception_detail.clone_base* CloneExceptionPayload16(foundation.core.except.MemoryBlock25* a)
    {
        var block = (foundation.core.except.MemoryBlock25*)@new(192uL);
        foundation.core.except.MemoryBlock25* clone = null;
        bool __flagWasSet = false;
        try {
            if (block != null) 
            {
                clone = CopyConstruct(block, a);
            }
            __flagWasSet = true;
        }
        finally {
            if (!__flagWasSet) 
            {
                @delete((void*)block, 192uL);
            }
        }
        
        return (mwboost.exception_detail.clone_base*)clone;
    }

    internal unsafe static sbyte* GetExceptionMessage16(foundation.core.except.MemoryBlock25* a)
    {
        return GetExceptionWhat((foundation.core.except.IException*)a);
    }

    /// <summary>
    /// Same clone steps for clj.
    /// </summary>
    internal unsafe static mwboost.exception_detail.clone_base* CloneExceptionPayload17(foundation.core.except.clj* a)
    {
        var block = (foundation.core.except.clj*)@new(192uL);
        foundation.core.except.clj* clone = null;
        bool __flagWasSet = false;
        try {
            if (block != null) 
            {
                clone = CopyConstruct(block, a);
            }
            __flagWasSet = true;
        }
        finally {
            if (!__flagWasSet) 
            {
                @delete((void*)block, 192uL);
            }
        }
        
        return (mwboost.exception_detail.clone_base*)clone;
    }

    internal unsafe static sbyte* GetExceptionMessage17(foundation.core.except.clj* a)
    {
        return GetExceptionWhat((foundation.core.except.IException*)a);
    }

    /// <summary>
    /// Same clone steps for MemoryBlock04.
    /// </summary>
    internal unsafe static mwboost.exception_detail.clone_base* CloneExceptionPayload18(foundation.core.except.MemoryBlock04* a)
    {
        var block = (foundation.core.except.MemoryBlock04*)@new(192uL);
        foundation.core.except.MemoryBlock04* clone = null;
        bool __flagWasSet = false;
        try {
            if (block != null) 
            {
                clone = CopyConstruct(block, a);
            }
            __flagWasSet = true;
        }
        finally {
            if (!__flagWasSet) 
            {
                @delete((void*)block, 192uL);
            }
        }
        
        return (mwboost.exception_detail.clone_base*)clone;
    }

    internal unsafe static sbyte* GetExceptionMessage18(foundation.core.except.MemoryBlock04* a)
    {
        return GetExceptionWhat((foundation.core.except.IException*)a);
    }

    /// <summary>
    /// Same clone steps for MemoryBlock31: a null allocation returns null, and a failed copy frees
    /// the 192-byte block before the exception propagates.
    /// </summary>
    internal unsafe static mwboost.exception_detail.clone_base* CloneExceptionPayload19(foundation.core.except.MemoryBlock31* a)
    {
        var block = (foundation.core.except.MemoryBlock31*)@new(192uL);
        foundation.core.except.MemoryBlock31* clone = null;
        bool __flagWasSet = false;
        try {
            if (block != null) 
            {
                clone = CopyConstruct(block, a);
            }
            __flagWasSet = true;
        }
        finally {
            if (!__flagWasSet) 
            {
                @delete((void*)block, 192uL);
            }
        }
        
        return (mwboost.exception_detail.clone_base*)clone;
    }
}

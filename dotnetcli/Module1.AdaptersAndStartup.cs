/*
 * Connects native host structures to managed objects for this module and drives the module's load
 * and exit steps. Managed objects are paired with NETObjectAdapter instances in a table keyed by
 * weak references. Managed values that native structures must hold, namely that table and the
 * load-failure message, sit in GCHandle slots: the handle's raw value is stored as a 64-bit
 * integer in native memory, and a slot must be allocated before it is read or set and freed last.
 * Many small wrappers destroy, assign or clone native message and exception objects. LoadModule
 * counts the module in and runs InitializeModule. The load-failure and process-exit paths count it
 * back out, run the app exit callback and uninitialize the process when the count reaches zero.
 */
using component_MATLAB.component_NET.catalog_AddAssembly;
using component_MATLAB.component_NET.catalog_CLRException;
using dotnetcli;
using fl.filesystem;
using foundation.core.except;
using g;
using MATLAB.NET;
using mcos;
using mwboost;
using mwboost.exception_detail;
using NativeLayouts;
using resource_core;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal partial class Module1
{
    /// <summary>
    /// Returns the adapter paired with obj, or null when obj is null or the table holds no entry
    /// for the weak-reference key built from it.
    /// </summary>
    internal static NETObjectAdapter FindAdapter(object obj)
    {
        WeakReference weakReference;
        NETObjectAdapter result = null;
        if (obj != null)
        {
            Dictionary<WeakReference, NETObjectAdapter> dictionary = GetAdapterMap();
            weakReference = new WeakReference(obj);
            dictionary.TryGetValue(weakReference, out result);
        }
        return result;
    }

    /// <summary>
    /// Looks obj up first and creates and stores a new adapter over cosi only when none is found;
    /// the key is a WeakReference, so the entry does not by itself keep obj alive.
    /// </summary>
    internal static unsafe NETObjectAdapter GetOrCreateAdapter(object obj, COSInterface* cosi)
    {
        NETObjectAdapter adapter = FindAdapter(obj);
        if (adapter == null)
        {
            adapter = new NETObjectAdapter(cosi);
            GetAdapterMap().Add(new WeakReference(obj), adapter);
        }
        return adapter;
    }

    /// <summary>
    /// A null objData is ignored; otherwise the native object is turned into its managed
    /// counterpart and handed to the managed overload.
    /// </summary>
    internal static unsafe void ReleaseAdapter(NETTypeObject* objData)
    {
        if (objData != null)
        {
            ReleaseAdapter(ConvertNetObjectToManaged(objData));
        }
    }

    /// <summary>
    /// Rebuilds the GCHandle from the raw value AllocAdapterTable wrote into slot and returns the
    /// dictionary it roots; the slot must hold a live handle.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static Dictionary<WeakReference, NETObjectAdapter> GetAdapterTable(gcroot<Dictionary<WeakReference, NETObjectAdapter>>* slot)
    {
        IntPtr value = new IntPtr(*(long*)slot);
        GCHandle gCHandle = (GCHandle)value;
        return (Dictionary<WeakReference, NETObjectAdapter>)gCHandle.Target;
    }

    /// <summary>
    /// Replaces the target of the existing handle in place, so the slot value stays the same and no
    /// new handle is allocated; slot is returned for chaining.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static gcroot<Dictionary<WeakReference, NETObjectAdapter>>* SetAdapterTable(gcroot<Dictionary<WeakReference, NETObjectAdapter>>* slot, Dictionary<WeakReference, NETObjectAdapter> t)
    {
        IntPtr value = new IntPtr(*(long*)slot);
        GCHandle gCHandle = (GCHandle)value;
        gCHandle.Target = t;
        return slot;
    }

    /// <summary>
    /// Frees the handle and zeroes the slot, so the slot must be allocated again before
    /// GetAdapterTable or SetAdapterTable use it.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void FreeAdapterTable(gcroot<Dictionary<WeakReference, NETObjectAdapter>>* slot)
    {
        IntPtr value = new IntPtr(*(long*)slot);
        GCHandle gCHandle = (GCHandle)value;
        gCHandle.Free();
        *(long*)slot = 0L;
    }

    /// <summary>
    /// Roots t with a new GCHandle and writes the handle's raw value into the first 8 bytes of
    /// slot; each call needs a matching FreeAdapterTable or the handle stays allocated.
    /// </summary>
    internal unsafe static gcroot<Dictionary<WeakReference, NETObjectAdapter>>* AllocAdapterTable(gcroot<Dictionary<WeakReference, NETObjectAdapter>>* slot, Dictionary<WeakReference, NETObjectAdapter> t)
    {
        IntPtr value = (IntPtr)GCHandle.Alloc(t);
        *(long*)slot = (long)value.ToPointer();
        return slot;
    }

    /// <summary>
    /// Placement form: returns the given address without allocating, so a constructor can run in
    /// memory the caller already owns; size and tag only select the overload.
    /// </summary>
    internal unsafe static void* PlacementNew(ulong size, void* _Where, AdapterUnit.__clr_placement_new_t tag)
    {
        return _Where;
    }

    internal unsafe static void* PlacementNew(ulong size, void* _Where, RuntimeUnit.__clr_placement_new_t tag)
    {
        return _Where;
    }

    internal static bool IsRuntimeReady()
    {
        return runtimeReady;
    }

    /// <summary>
    /// Destroys the object behind crash through its message-id base, so crash must not be used
    /// afterwards.
    /// </summary>
    internal static unsafe void ReportCrash(CLRCrash* crash)
    {
        DestroyMessageId((BaseMsgID*)crash);
    }

    /// <summary>
    /// Nothing is redirected in standalone mode. Output and error are set in separate try blocks,
    /// so a SecurityException on one still lets the other be redirected, and the writer that was in
    /// place stays when that exception occurs.
    /// </summary>
    internal static void RedirectConsoleOutput()
    {
        if (!svIsStandaloneMode())
        {
            try
            {
                Console.SetOut(new CommandWindowOutputWriter());
            }
            catch (SecurityException)
            {
            }
            try
            {
                Console.SetError(new CommandWindowErrorWriter());
            }
            catch (SecurityException)
            {
            }
        }
    }

    /// <summary>
    /// Copies the runtime description into unmanaged memory with StringToHGlobalUni; the caller
    /// owns the buffer and must release it with Marshal.FreeHGlobal.
    /// </summary>
    internal unsafe static char* GetDetailedVersion()
    {
        return (char*)(void*)Marshal.StringToHGlobalUni(RuntimeInformation.FrameworkDescription);
    }

    /// <summary>
    /// Same ownership rule as GetDetailedVersion, applied to the runtime directory path.
    /// </summary>
    internal unsafe static char* GetInstallRoot()
    {
        return (char*)(void*)Marshal.StringToHGlobalUni(RuntimeEnvironment.GetRuntimeDirectory());
    }

    internal static bool IsNativeReady()
    {
        return QueryNativeReady();
    }

    internal unsafe static void* PlacementNew(ulong size, void* _Where, AssemblyUnit.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Matching placement delete does nothing, since the placement new allocated nothing.
    /// </summary>
    internal unsafe static void @delete(void* ptr, void* where, AssemblyUnit.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Builds a set of the namespaces declared by the assembly's types: the keys are namespace
    /// names and every value is one shared placeholder object. For types A.B.X, A.B.Y and a global
    /// type Z, the result has the single key A.B.
    /// </summary>
    internal static Dictionary<string, object> GetNamespaceMap(Assembly assembly)
    {
        Dictionary<string, object> dictionary = new Dictionary<string, object>();
        object obj = new object();
        IEnumerator<Type> enumerator = GetAssemblyTypesSafe(assembly).GetEnumerator();
        try
        {
            while (enumerator.MoveNext())
            {
                Type current = enumerator.Current;
                // Types in the global namespace have a null Namespace and are skipped.
                if (current.Namespace != null)
                {
                    // Indexer assignment instead of Add, so a second type in the same namespace
                    // overwrites the entry rather than throwing.
                    dictionary[current.Namespace] = obj;
                }
            }
        }
        finally
        {
            // The enumerator is disposed even when type enumeration throws.
            if (enumerator != null)
            {
                enumerator.Dispose();
            }
        }
        return dictionary;
    }

    /// <summary>
    /// Like ReportCrash, hands the key to DestroyMessageId through its BaseMsgID base; the other
    /// Report methods taking message keys do the same.
    /// </summary>
    internal unsafe static void ReportTypeError(key_TypeError* key)
    {
        DestroyMessageId((BaseMsgID*)key);
    }

    internal unsafe static void ReportLoadError(key_LoadError* key)
    {
        DestroyMessageId((BaseMsgID*)key);
    }

    internal unsafe static void ReportAddAssembly(key_AddAssembly* key)
    {
        DestroyMessageId((BaseMsgID*)key);
    }

    /// <summary>
    /// Filesystem errors go through the system-error destroyer instead of the message-id one.
    /// </summary>
    internal unsafe static void ReportFilesystemError(FilesystemError* error)
    {
        DestroySystemError((SystemError*)error);
    }

    internal unsafe static void ReportNameConflict(key_nameConflict* key)
    {
        DestroyMessageId((BaseMsgID*)key);
    }

    internal unsafe static void ReportShortNameLoadError(key_NetCoreShortNameLoadError* key)
    {
        DestroyMessageId((BaseMsgID*)key);
    }

    internal unsafe static void ReleaseBinding(Binding* binding)
    {
    }

    /// <summary>
    /// Returns target unchanged; nothing is copied from other.
    /// </summary>
    [SpecialName]
    internal unsafe static StreamIterator* AssignFrom(StreamIterator* target, StreamIterator* other)
    {
        return target;
    }

    /// <summary>
    /// Calls the C ispunct and maps its nonzero result to true; the Checked variants below behave
    /// exactly like their unchecked pairs.
    /// </summary>
    internal static bool IsPunctuation(sbyte c)
    {
        return ispunct(c) != 0;
    }

    internal static bool IsSpace(sbyte c)
    {
        return isspace(c) != 0;
    }

    internal static bool IsPunctuationChecked(sbyte c)
    {
        return ispunct(c) != 0;
    }

    internal static bool IsSpaceChecked(sbyte c)
    {
        return isspace(c) != 0;
    }

    internal unsafe static void ClearStream(StreamBuffer* _Where)
    {
    }

    internal unsafe static void SetStreamBuffer(StreamBuffer* _Where, sbyte* _Value)
    {
    }

    /// <summary>
    /// Forwards to CopyRange with the buffer first, then the b and e positions.
    /// </summary>
    internal unsafe static void CopyBuffer(StreamPosition b, StreamPosition e, StreamBuffer* t)
    {
        CopyRange(t, b, e);
    }

    /// <summary>
    /// Each Assign method copies other's message id into target through the shared BaseMsgID base
    /// and returns target so assignments can chain.
    /// </summary>
    [SpecialName]
    internal unsafe static key_TypeError* AssignTypeError(key_TypeError* target, key_TypeError* other)
    {
        AssignMessageId((BaseMsgID*)target, (BaseMsgID*)other);
        return target;
    }

    [SpecialName]
    internal unsafe static key_LoadError* AssignLoadError(key_LoadError* target, key_LoadError* other)
    {
        AssignMessageId((BaseMsgID*)target, (BaseMsgID*)other);
        return target;
    }

    [SpecialName]
    internal unsafe static key_AddAssembly* AssignAddAssembly(key_AddAssembly* target, key_AddAssembly* other)
    {
        AssignMessageId((BaseMsgID*)target, (BaseMsgID*)other);
        return target;
    }

    [SpecialName]
    internal unsafe static key_NetCoreShortNameLoadError* AssignShortNameLoadError(key_NetCoreShortNameLoadError* target, key_NetCoreShortNameLoadError* other)
    {
        AssignMessageId((BaseMsgID*)target, (BaseMsgID*)other);
        return target;
    }

    [SpecialName]
    internal unsafe static key_EmptyAssemblyName* AssignEmptyAssemblyName(key_EmptyAssemblyName* target, key_EmptyAssemblyName* other)
    {
        AssignMessageId((BaseMsgID*)target, (BaseMsgID*)other);
        return target;
    }

    [SpecialName]
    internal unsafe static key_InvalidAssemblyName* AssignInvalidAssemblyName(key_InvalidAssemblyName* target, key_InvalidAssemblyName* other)
    {
        AssignMessageId((BaseMsgID*)target, (BaseMsgID*)other);
        return target;
    }

    [SpecialName]
    internal unsafe static key_GACLoadError* AssignGACLoadError(key_GACLoadError* target, key_GACLoadError* other)
    {
        AssignMessageId((BaseMsgID*)target, (BaseMsgID*)other);
        return target;
    }

    /// <summary>
    /// Allocates 192 bytes and copy-constructs source into them. If the allocation returns null,
    /// null is returned; if CopyConstruct throws, flag is still false and the finally block frees
    /// the block before the exception propagates. Every CloneException overload below repeats this
    /// pattern with the same 192-byte size.
    /// </summary>
    internal unsafe static clone_base* CloneException(MemoryBlock37* source)
    {
        MemoryBlock37* ptr = (MemoryBlock37*)@new(192uL);
        // Becomes true only once construction has finished, which hands ownership of the memory to
        // the returned clone.
        bool flag = false;
        MemoryBlock37* obj;
        try
        {
            if (ptr != null)
            {
                obj = CopyConstruct(ptr, source);
                flag = true;
            }
            else
            {
                obj = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                @delete(ptr, 192uL);
            }
        }
        return (clone_base*)obj;
    }

    /// <summary>
    /// Reads the message text through the IException view of the object; the GetExceptionMessage
    /// overloads below differ only in the source type.
    /// </summary>
    internal unsafe static sbyte* GetExceptionMessage(MemoryBlock37* source)
    {
        return GetExceptionWhat((IException*)source);
    }

    internal unsafe static clone_base* CloneException(MemoryBlock38* source)
    {
        MemoryBlock38* ptr = (MemoryBlock38*)@new(192uL);
        bool flag = false;
        MemoryBlock38* obj;
        try
        {
            if (ptr != null)
            {
                obj = CopyConstruct(ptr, source);
                flag = true;
            }
            else
            {
                obj = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                @delete(ptr, 192uL);
            }
        }
        return (clone_base*)obj;
    }

    internal unsafe static sbyte* GetExceptionMessage(MemoryBlock38* source)
    {
        return GetExceptionWhat((IException*)source);
    }

    internal unsafe static clone_base* CloneException(MemoryBlock36* source)
    {
        MemoryBlock36* ptr = (MemoryBlock36*)@new(192uL);
        bool flag = false;
        MemoryBlock36* obj;
        try
        {
            if (ptr != null)
            {
                obj = CopyConstruct(ptr, source);
                flag = true;
            }
            else
            {
                obj = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                @delete(ptr, 192uL);
            }
        }
        return (clone_base*)obj;
    }

    internal unsafe static sbyte* GetExceptionMessage(MemoryBlock36* source)
    {
        return GetExceptionWhat((IException*)source);
    }

    internal unsafe static clone_base* CloneException(MemoryBlock40* source)
    {
        MemoryBlock40* ptr = (MemoryBlock40*)@new(192uL);
        bool flag = false;
        MemoryBlock40* obj;
        try
        {
            if (ptr != null)
            {
                obj = CopyConstruct(ptr, source);
                flag = true;
            }
            else
            {
                obj = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                @delete(ptr, 192uL);
            }
        }
        return (clone_base*)obj;
    }

    internal unsafe static sbyte* GetExceptionMessage(MemoryBlock40* source)
    {
        return GetExceptionWhat((IException*)source);
    }

    internal unsafe static clone_base* CloneException(MemoryBlock42* source)
    {
        MemoryBlock42* ptr = (MemoryBlock42*)@new(192uL);
        bool flag = false;
        MemoryBlock42* obj;
        try
        {
            if (ptr != null)
            {
                obj = CopyConstruct(ptr, source);
                flag = true;
            }
            else
            {
                obj = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                @delete(ptr, 192uL);
            }
        }
        return (clone_base*)obj;
    }

    internal unsafe static sbyte* GetExceptionMessage(MemoryBlock42* source)
    {
        return GetExceptionWhat((IException*)source);
    }

    internal unsafe static clone_base* CloneException(MemoryBlock39* source)
    {
        MemoryBlock39* ptr = (MemoryBlock39*)@new(192uL);
        bool flag = false;
        MemoryBlock39* obj;
        try
        {
            if (ptr != null)
            {
                obj = CopyConstruct(ptr, source);
                flag = true;
            }
            else
            {
                obj = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                @delete(ptr, 192uL);
            }
        }
        return (clone_base*)obj;
    }

    internal unsafe static sbyte* GetExceptionMessage(MemoryBlock39* source)
    {
        return GetExceptionWhat((IException*)source);
    }

    internal unsafe static clone_base* CloneException(MemoryBlock64* source)
    {
        MemoryBlock64* ptr = (MemoryBlock64*)@new(192uL);
        bool flag = false;
        MemoryBlock64* obj;
        try
        {
            if (ptr != null)
            {
                obj = CopyConstruct(ptr, source);
                flag = true;
            }
            else
            {
                obj = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                @delete(ptr, 192uL);
            }
        }
        return (clone_base*)obj;
    }

    internal unsafe static sbyte* GetExceptionMessage(MemoryBlock64* source)
    {
        return GetExceptionWhat((IException*)source);
    }

    internal unsafe static void* PlacementNew(ulong size, void* _Where, ExceptionUnit.__clr_placement_new_t tag)
    {
        return _Where;
    }

    internal unsafe static void @delete(void* ptr, void* where, ExceptionUnit.__clr_placement_new_t tag)
    {
    }

    internal unsafe static clone_base* CloneException(ExceptionPayloadH* source)
    {
        ExceptionPayloadH* ptr = (ExceptionPayloadH*)@new(192uL);
        bool flag = false;
        ExceptionPayloadH* obj;
        try
        {
            if (ptr != null)
            {
                obj = CopyConstruct(ptr, source);
                flag = true;
            }
            else
            {
                obj = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                @delete(ptr, 192uL);
            }
        }
        return (clone_base*)obj;
    }

    internal unsafe static sbyte* GetExceptionMessage(ExceptionPayloadH* source)
    {
        return GetExceptionWhat((IException*)source);
    }

    internal unsafe static clone_base* CloneException(ExceptionPayloadI* source)
    {
        ExceptionPayloadI* ptr = (ExceptionPayloadI*)@new(192uL);
        bool flag = false;
        ExceptionPayloadI* obj;
        try
        {
            if (ptr != null)
            {
                obj = CopyConstruct(ptr, source);
                flag = true;
            }
            else
            {
                obj = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                @delete(ptr, 192uL);
            }
        }
        return (clone_base*)obj;
    }

    internal unsafe static sbyte* GetExceptionMessage(ExceptionPayloadI* source)
    {
        return GetExceptionWhat((IException*)source);
    }

    internal unsafe static clone_base* CloneException(ExceptionPayloadJ* source)
    {
        ExceptionPayloadJ* ptr = (ExceptionPayloadJ*)@new(192uL);
        bool flag = false;
        ExceptionPayloadJ* obj;
        try
        {
            if (ptr != null)
            {
                obj = CopyConstruct(ptr, source);
                flag = true;
            }
            else
            {
                obj = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                @delete(ptr, 192uL);
            }
        }
        return (clone_base*)obj;
    }

    internal unsafe static sbyte* GetExceptionMessage(ExceptionPayloadJ* source)
    {
        return GetExceptionWhat((IException*)source);
    }

    internal unsafe static clone_base* CloneException(ExceptionPayloadK* source)
    {
        ExceptionPayloadK* ptr = (ExceptionPayloadK*)@new(192uL);
        bool flag = false;
        ExceptionPayloadK* obj;
        try
        {
            if (ptr != null)
            {
                obj = CopyConstruct(ptr, source);
                flag = true;
            }
            else
            {
                obj = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                @delete(ptr, 192uL);
            }
        }
        return (clone_base*)obj;
    }

    internal unsafe static sbyte* GetExceptionMessage(ExceptionPayloadK* source)
    {
        return GetExceptionWhat((IException*)source);
    }

    /// <summary>
    /// Widens count to ulong and forwards to the ulong overload with the same pointer, element size
    /// and destructor.
    /// </summary>
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal unsafe static void __ehvec_dtor(void* ptr, ulong size, int count, delegate*<void*, void> destructor)
    {
        __ehvec_dtor(ptr, size, (ulong)count, destructor);
    }

    /// <summary>
    /// Returns the GCHandle stored in handleCookie, boxed, or null when no cookie is set.
    /// </summary>
    [SecurityCritical]
    internal unsafe static ValueType GetCurrentHandleTarget()
    {
        if (handleCookie != null)
        {
            IntPtr value = new IntPtr(handleCookie);
            return (ValueType)GCHandle.FromIntPtr(value);
        }
        return null;
    }

    /// <summary>
    /// The cookie is cleared before AllocHandle runs, so GetCurrentHandleTarget does not return the
    /// earlier handle.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void SetCurrentHandleTarget(object value)
    {
        handleCookie = null;
        AllocHandle(value);
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static bool HasHandle()
    {
        return GetHandleTarget() != null;
    }

    /// <summary>
    /// The first acquire, when no handle exists, creates a fresh lock object and resets the count
    /// to 0 before incrementing, so the count ends at 1; later acquires only increment.
    /// </summary>
    [SecurityCritical]
    internal static void AcquireReference()
    {
        if (!HasHandle())
        {
            SetCurrentHandleTarget(new object());
            referenceCount = 0;
        }
        referenceCount++;
    }

    /// <summary>
    /// When the count reaches 0 the handle is freed, and the next AcquireReference starts over with
    /// a new lock object; calls must balance AcquireReference.
    /// </summary>
    [SecurityCritical]
    internal static void ReleaseReference()
    {
        referenceCount--;
        if (referenceCount == 0)
        {
            FreeHandle();
        }
    }

    /// <summary>
    /// Locks the object the handle roots; Monitor.Enter throws ArgumentNullException if there is no
    /// target, so a handle must exist.
    /// </summary>
    [SecurityCritical]
    internal static void EnterMonitor()
    {
        Monitor.Enter(GetHandleTarget());
    }

    [SecurityCritical]
    internal static void ExitMonitor()
    {
        Monitor.Exit(GetHandleTarget());
    }

    /// <summary>
    /// Enters only when a handle exists and reports whether it did, so an exit should follow only a
    /// true result.
    /// </summary>
    [SecurityCritical]
    internal static bool TryEnterMonitor()
    {
        bool result = false;
        if (HasHandle())
        {
            EnterMonitor();
            result = true;
        }
        return result;
    }

    [SecurityCritical]
    internal static bool TryExitMonitor()
    {
        bool result = false;
        if (HasHandle())
        {
            ExitMonitor();
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Acquires first, then reports whether a handle now exists.
    /// </summary>
    [SecurityCritical]
    internal static bool TryAcquireReference()
    {
        AcquireReference();
        return HasHandle();
    }

    [SecurityCritical]
    internal static void DecrementReference()
    {
        ReleaseReference();
    }

    /// <summary>
    /// Takes a reference and, if that succeeds, allocates a 256-byte exit list that holds 32
    /// entries of 8 bytes and stores it as an encoded pointer. Begin and end start out equal, which
    /// marks the list empty. Returns 1 when the list is set up and 0 when no handle could be
    /// acquired.
    /// </summary>
    [SecurityCritical]
    internal unsafe static int _initatexit_m()
    {
        int result = 0;
        if (TryAcquireReference())
        {
            IntPtr intPtr = Marshal.AllocHGlobal(256);
            onExitBegin = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
            onExitEnd = onExitBegin;
            onExitListSize = 32uL;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Same set-up for the per-appdomain list, but 1 is returned even when no reference was
    /// acquired and no list was allocated.
    /// </summary>
    [SecurityCritical]
    internal unsafe static int _initatexit_app_domain()
    {
        if (TryAcquireReference())
        {
            IntPtr intPtr = Marshal.AllocHGlobal(256);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32uL;
        }
        return 1;
    }

    /// <summary>
    /// Throws a load-handler exception carrying both the original failure and the one raised while
    /// handling it.
    /// </summary>
    internal static void ThrowNestedException(Exception innerException, Exception nestedException)
    {
        throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    internal static void ThrowLoadException(string errorMessage)
    {
        throw new ModuleLoadException(errorMessage);
    }

    internal static void ThrowLoadException(string errorMessage, Exception innerException)
    {
        throw new ModuleLoadException(errorMessage, innerException);
    }

    internal static void RegisterUninitializer(EventHandler handler)
    {
        ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Returns false for reason values 0 and 1 and true for any other value.
    /// </summary>
    internal static bool __scrt_is_safe_for_managed_code()
    {
        uint num = __scrt_native_dllmain_reason;
        switch (num)
        {
        case 0u:
        case 1u:
            return false;
        default:
            return true;
        }
    }

    [SecuritySafeCritical]
    internal unsafe static int KeepAliveCookie(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    /// <summary>
    /// True when appdomain callbacks exist and are not pending, or when process callbacks exist,
    /// are not pending and the native startup state is 0; &amp;&amp; binds tighter than ||, so the
    /// state check applies only to the process branch.
    /// </summary>
    [SecuritySafeCritical]
    internal static bool ShouldRunExitCallbacks()
    {
        return HasAppDomainCallbacks() && !appDomainCallbacksPending || HasProcessCallbacks() && !processCallbacksPending && (int)__scrt_current_native_startup_state == 0;
    }

    internal static bool IsInitialized()
    {
        return initialized;
    }

    /// <summary>
    /// These Reset methods each put one counter, flag or progress value back to its starting value.
    /// </summary>
    internal static void ResetExitCounter()
    {
        exitCounter = 0;
    }

    internal static void ResetExitFlag()
    {
        exitFlag = 0;
    }

    internal static void ResetPendingFlag()
    {
        pendingFlag = false;
    }

    internal static void ResetPrimaryProgress()
    {
        primaryProgress = Progress.NotStarted;
    }

    internal static void ResetSecondaryProgress()
    {
        secondaryProgress = Progress.NotStarted;
    }

    internal static void ResetTertiaryProgress()
    {
        tertiaryProgress = Progress.NotStarted;
    }

    internal static void ResetFinalProgress()
    {
        finalProgress = Progress.NotStarted;
    }

    /// <summary>
    /// The default-appdomain message is stored before initializing, so the load-error slot already
    /// holds that text while InitializeDefaultAppDomain runs.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static void ReportDefaultAppDomainFailure(LanguageSupport* this_)
    {
        SetLoadErrorMessage((gcroot<string>*)this_, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        InitializeDefaultAppDomain();
    }

    [SecurityCritical]
    internal static void RunAppExitCallback()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs the exit callback, then tears down native state only if it was initialized. The startup
    /// state is reset and nativeInitialized cleared, so a second call skips _cexit. Both pending
    /// flags end up cleared and 0 is returned.
    /// </summary>
    [SecurityCritical]
    internal unsafe static int RunExitCallbacks(void* cookie)
    {
        _exit_callback();
        appDomainCallbacksPending = false;
        if (nativeInitialized)
        {
            _cexit();
            __scrt_current_native_startup_state = __scrt_native_startup_state.__scrt_native_startup_state_uninitialized;
            nativeInitialized = false;
        }
        processCallbacksPending = false;
        return 0;
    }

    [SecurityCritical]
    [PrePrepareMethod]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static void OnProcessExit(object sender, EventArgs e)
    {
        // Runs only when exitCounter is nonzero and this caller is the first to swap exitFlag from
        // 0 to 1, so repeated or concurrent exit events do the work once.
        if (exitCounter != 0 && Interlocked.Exchange(ref exitFlag, 1) == 0)
        {
            // Captured before the callback runs; only the module that brings moduleCount to 0
            // uninitializes the process. With two modules loaded, the first exit leaves 1 and
            // skips UninitializeProcess, and the second reaches 0 and runs it.
            bool lastModule = Interlocked.Decrement(ref moduleCount) == 0;
            RunAppExitCallback();
            if (lastModule)
            {
                UninitializeProcess();
            }
        }
    }

    /// <summary>
    /// Undoes LoadModule's count on failure, with the same decrement, callback and last-module
    /// check as OnProcessExit. Anything thrown while doing so is rethrown as a nested exception
    /// that holds innerException; the second catch covers thrown values that are not Exception
    /// objects and passes null as the nested part.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal unsafe static void HandleLoadFailure(LanguageSupport* _exit_or_terminate_process_handler_arg, Exception innerException)
    {
        try
        {
            bool lastModule = Interlocked.Decrement(ref moduleCount) == 0;
            RunAppExitCallback();
            if (lastModule)
            {
                UninitializeProcess();
            }
        }
        catch (Exception nestedException)
        {
            ThrowNestedException(innerException, nestedException);
        }
        catch
        {
            ThrowNestedException(innerException, null);
        }
    }

    /// <summary>
    /// The LanguageSupport structure is treated as a gcroot&lt;string&gt;, so the message slot
    /// lives at its start.
    /// </summary>
    [SecurityCritical]
    internal unsafe static LanguageSupport* InitLoadErrorSlot(LanguageSupport* _Val)
    {
        AllocLoadErrorSlot((gcroot<string>*)_Val);
        return _Val;
    }

    [SecurityCritical]
    internal unsafe static void ReleaseLoadErrorSlot(LanguageSupport* _exit_or_terminate_process_handler_arg)
    {
        FreeLoadErrorSlot((gcroot<string>*)_exit_or_terminate_process_handler_arg);
    }

    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void LoadModule(LanguageSupport* this_)
    {
        bool flag = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            // The generic message is stored first, so the slot already holds text if
            // InitializeModule fails.
            SetLoadErrorMessage((gcroot<string>*)this_, "The C++ module failed to load.\n");
            // The increment sits in the finally of an empty try inside a constrained region, so a
            // thread abort cannot land between the increment and setting flag.
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref moduleCount);
                flag = true;
            }
            InitializeModule(this_);
        }
        catch (Exception innerException)
        {
            // flag tells whether moduleCount was incremented, so the failure path takes back only
            // a count this call added; the load exception then carries whatever message the slot
            // holds.
            if (flag)
            {
                HandleLoadFailure(this_, innerException);
            }
            ThrowLoadException(GetLoadErrorMessage((gcroot<string>*)this_), innerException);
        }
        catch
        {
            if (flag)
            {
                HandleLoadFailure(this_, null);
            }
            ThrowLoadException(GetLoadErrorMessage((gcroot<string>*)this_), null);
        }
    }

    /// <summary>
    /// Same handle-slot scheme as the adapter table, here rooting the load-failure message string.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static string GetLoadErrorMessage(gcroot<string>* slot)
    {
        IntPtr value = new IntPtr(*(long*)slot);
        GCHandle gCHandle = (GCHandle)value;
        return (string)gCHandle.Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static gcroot<string>* SetLoadErrorMessage(gcroot<string>* slot, string message)
    {
        IntPtr value = new IntPtr(*(long*)slot);
        GCHandle gCHandle = (GCHandle)value;
        gCHandle.Target = message;
        return slot;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void FreeLoadErrorSlot(gcroot<string>* slot)
    {
        IntPtr value = new IntPtr(*(long*)slot);
        GCHandle gCHandle = (GCHandle)value;
        gCHandle.Free();
        *(long*)slot = 0L;
    }

    /// <summary>
    /// Allocates a handle with a null target; the message stays null until SetLoadErrorMessage sets
    /// it.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal unsafe static gcroot<string>* AllocLoadErrorSlot(gcroot<string>* slot)
    {
        IntPtr value = (IntPtr)GCHandle.Alloc(null);
        *(long*)slot = (long)value.ToPointer();
        return slot;
    }

    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        return typeof(ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Treats the pointer's value as the metadata token of a method in this module, resolves it
    /// through the module handle and returns that method's native entry point.
    /// </summary>
    [SecurityCritical]
    internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        return (delegate*<void*>)GetThisModuleHandle().ResolveMethodHandle((int)(long)methodToken).GetFunctionPointer().ToPointer();
    }
}

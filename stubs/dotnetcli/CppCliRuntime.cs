// Stand-in for the C++/CLI runtime support that the C++/CLI compiler links into a mixed module, and for the C runtime
// and Win32 calls it makes: the module-load exceptions, the uninitializer that runs the module's exit handler when the
// process or domain ends, ThisModule, LanguageSupport and the start-up state, the module start-up itself
// (InitializeModule), the per-process and per-domain exit-callback lists (registered with _atexit_m and
// _atexit_m_appdomain, run once by _exit_callback and _app_exit_callback), the module's gcroot handle, the
// array-destructor helper, pointer encoding, and the C runtime's ispunct, isspace, errno and _cexit (the real ones, from
// libc). LanguageSupport is a block of unmanaged memory whose first word is the load-error message slot.
using System;
using System.Runtime.InteropServices;

internal class ModuleLoadException : Exception
{
    internal ModuleLoadException(string message) : base(message) { }
    internal ModuleLoadException(string message, Exception innerException) : base(message, innerException) { }
}

internal class ModuleLoadExceptionHandlerException : ModuleLoadException
{
    internal readonly Exception NestedException;

    internal ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
        : base(message, innerException)
    {
        NestedException = nestedException;
    }
}

internal class ModuleUninitializer
{
    internal static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

    internal void AddHandler(EventHandler handler)
    {
        AppDomain.CurrentDomain.DomainUnload += handler;
        AppDomain.CurrentDomain.ProcessExit += handler;
    }
}

internal class ThisModule { }

internal struct LanguageSupport { }

internal partial class Module1
{
    // Start-up state.
    internal static bool initialized, nativeInitialized, pendingFlag, appDomainCallbacksPending, processCallbacksPending;
    internal static int exitCounter, exitFlag, moduleCount, referenceCount;
    internal static Progress primaryProgress, secondaryProgress, tertiaryProgress, finalProgress;
    internal static __scrt_native_startup_state __scrt_current_native_startup_state;
    internal static uint __scrt_native_dllmain_reason = uint.MaxValue; // no DllMain call in progress

    // Exit-callback lists: encoded pointers to the first and past-the-last entry, and the room allocated. (Declared
    // void*: Mono 6.8 cannot load a pointer-to-function-pointer type, delegate*<void>*, in any signature.)
    internal static unsafe void* onExitBegin, onExitEnd, __onexitbegin_app_domain, __onexitend_app_domain;
    internal static ulong onExitListSize, __exit_list_size_app_domain;

    // The module's gcroot: a GCHandle to its lock object.
    internal static unsafe void* handleCookie;

    // Start-up: the default-domain step, native and per-domain initialization, then the exit handler's registration.
    internal static unsafe void InitializeModule(LanguageSupport* languageSupport)
    {
        ReportDefaultAppDomainFailure(languageSupport);
        SetLoadErrorMessage((gcroot<string>*)languageSupport, "The C++ module failed to load during its native initialization.\n");
        __scrt_current_native_startup_state = __scrt_native_startup_state.__scrt_native_startup_state_initialized;
        nativeInitialized = true;
        _initatexit_m();
        processCallbacksPending = true;
        SetLoadErrorMessage((gcroot<string>*)languageSupport, "The C++ module failed to load during its appdomain initialization.\n");
        _initatexit_app_domain();
        appDomainCallbacksPending = true;
        exitCounter = 1;
        RegisterUninitializer(new EventHandler(OnProcessExit));
        initialized = true;
        runtimeReady = true;
    }

    // This process is its own default domain: nothing more to set up there.
    internal static void InitializeDefaultAppDomain() { }

    internal static bool QueryNativeReady() => nativeInitialized;

    internal static unsafe void UninitializeProcess() => RunExitCallbacks(null);

    internal static unsafe int _atexit_m(delegate*<void> callback) => AddExitCallback(ref onExitBegin, ref onExitEnd, ref onExitListSize, callback);

    internal static unsafe int _atexit_m_appdomain(delegate*<void> callback)
    {
        return AddExitCallback(ref __onexitbegin_app_domain, ref __onexitend_app_domain, ref __exit_list_size_app_domain, callback);
    }

    internal static unsafe void _exit_callback() => RunExitList(ref onExitBegin, ref onExitEnd);

    internal static unsafe void _app_exit_callback() => RunExitList(ref __onexitbegin_app_domain, ref __onexitend_app_domain);

    internal static unsafe bool HasProcessCallbacks() => DecodePointer(onExitBegin) != DecodePointer(onExitEnd);

    internal static unsafe bool HasAppDomainCallbacks() => DecodePointer(__onexitbegin_app_domain) != DecodePointer(__onexitend_app_domain);

    static unsafe int AddExitCallback(ref void* begin, ref void* end, ref ulong size, delegate*<void> callback)
    {
        var first = (void**)DecodePointer(begin);
        var last = (void**)DecodePointer(end);
        if (first == null) return -1;
        ulong count = (ulong)(last - first);
        if (count == size)
        {
            size *= 2;
            first = (void**)Marshal.ReAllocHGlobal((IntPtr)first, (IntPtr)(long)(size * 8));
            last = first + count;
        }
        *last++ = EncodePointer(callback);
        begin = EncodePointer(first);
        end = EncodePointer(last);
        return 0;
    }

    // Runs the list's callbacks, last registered first, once: the list is freed.
    static unsafe void RunExitList(ref void* begin, ref void* end)
    {
        var first = (void**)DecodePointer(begin);
        var last = (void**)DecodePointer(end);
        if (first == null) return;
        begin = end = EncodePointer(null);
        while (last > first)
        {
            var callback = (delegate*<void>)DecodePointer(*--last);
            if (callback != null) callback();
        }
        Marshal.FreeHGlobal((IntPtr)first);
    }

    static readonly long pointerCookie = new Random().Next() | 1L;

    internal static unsafe void* EncodePointer(void* p) => (void*)((long)p ^ pointerCookie);

    internal static unsafe void* DecodePointer(void* p) => (void*)((long)p ^ pointerCookie);

    // gcroot: allocate, read and free the handle to the module's lock object.
    internal static unsafe void AllocHandle(object value) => handleCookie = (void*)GCHandle.ToIntPtr(GCHandle.Alloc(value));

    internal static unsafe object GetHandleTarget() => handleCookie == null ? null : GCHandle.FromIntPtr((IntPtr)handleCookie).Target;

    internal static unsafe void FreeHandle()
    {
        if (handleCookie == null) return;
        GCHandle.FromIntPtr((IntPtr)handleCookie).Free();
        handleCookie = null;
    }

    // Destroys count elements of size bytes, last first.
    internal static unsafe void __ehvec_dtor(void* ptr, ulong size, ulong count, delegate*<void*, void> destructor)
    {
        for (ulong i = count; i > 0; i--) destructor((byte*)ptr + (i - 1) * size);
    }

    [DllImport("libc")]
    internal static extern int ispunct(int c);

    [DllImport("libc")]
    internal static extern int isspace(int c);

    [DllImport("libc", EntryPoint = "__errno_location")]
    internal static extern unsafe int* _errno();

    [DllImport("libc")]
    static extern int fflush(IntPtr stream);

    // The C runtime's exit-time cleanup: its output streams are flushed.
    internal static void _cexit() => fflush(IntPtr.Zero);
}

// Stand-in for the host's native runtime: its message ids (resource_core.BaseMsgID and every catalog key and error id
// built on it) and its exception records (foundation.core.except, cloned as mwboost clone_base), as the
// module's thunks use them: copy-construct, assign, destroy, read the message text, throw.
// A record is a block of unmanaged memory whose first word points to its message text, a NUL-terminated string it
// owns. A record is copied with CopyConstruct, assigned with AssignText and destroyed with ReleaseOwned (HostMemory.cs).
using System.Runtime.InteropServices;

internal partial class Module1
{
    // The host side: a new record holding text (the host makes these; tests and examples play the host with it).
    internal static unsafe T* NewRecord<T>(string text) where T : unmanaged
    {
        T* record = (T*)@new(192);
        *(System.IntPtr*)record = Marshal.StringToHGlobalAnsi(text);
        return record;
    }

    internal static unsafe sbyte* GetExceptionWhat(foundation.core.except.IException* e) => *(sbyte**)e;

    internal static unsafe void DestroyMessageId(resource_core.BaseMsgID* id) => ReleaseOwned(id);

    internal static unsafe void AssignMessageId(resource_core.BaseMsgID* a, resource_core.BaseMsgID* b) => AssignText(a, b);

    // The host reports the message as an error: a native exception, seen by managed code as SEHException.
    internal static unsafe void ThrowMessage(resource_core.BaseMsgID* id) => throw new SEHException(new string(*(sbyte**)id));
}

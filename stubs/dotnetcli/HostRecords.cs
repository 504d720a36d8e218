// Stand-in for the host's native runtime: its message ids (resource_core.BaseMsgID and every catalog key and error id
// built on it) and its exception records (foundation.core.except, cloned as mwboost clone_base), as the
// module's thunks use them: copy-construct, assign, destroy, read the message text, throw.
// A record is a block of unmanaged memory whose first word points to its message text, a NUL-terminated string it
// owns. Each name below is the host's entry point for one record type; they all do the same, so each forwards to one
// body (CopyConstruct, AssignText and ReleaseOwned in HostMemory.cs).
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
    internal static unsafe sbyte* GetMessageText(foundation.core.except.IException* e) => GetExceptionWhat(e);
    internal static unsafe sbyte* szf(foundation.core.except.IException* e) => GetExceptionWhat(e);
    internal static unsafe sbyte* tbu(foundation.core.except.IException* e) => GetExceptionWhat(e);

    internal static unsafe void DestroyMessageId(resource_core.BaseMsgID* id) => ReleaseOwned(id);
    internal static unsafe void syy(resource_core.BaseMsgID* id) => ReleaseOwned(id);
    internal static unsafe void swj(resource_core.BaseMsgID* id) => ReleaseOwned(id);

    internal static unsafe void AssignMessageId(resource_core.BaseMsgID* a, resource_core.BaseMsgID* b) => AssignText(a, b);
    internal static unsafe void AssignMessage(resource_core.BaseMsgID* a, resource_core.BaseMsgID* b) => AssignText(a, b);
    internal static unsafe void syz(resource_core.BaseMsgID* a, resource_core.BaseMsgID* b) => AssignText(a, b);
    internal static unsafe void swk(resource_core.BaseMsgID* a, resource_core.BaseMsgID* b) => AssignText(a, b);

    // The host reports the message as an error: a native exception, seen by managed code as SEHException.
    internal static unsafe void ThrowMessage(resource_core.BaseMsgID* id) => throw new SEHException(new string(*(sbyte**)id));

    // The copy constructors of the exception records.
    internal static unsafe T* CopyExceptionBlock1<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* CopyExceptionBlock2<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* CopyExceptionBlock3<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* CopyExceptionBlock4<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* CopyExceptionBlock5<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* CopyMemoryBlock61<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* CopyMemoryBlock79<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* CopyMemoryBlock81<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* ocj<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* pvf<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* pvh<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* pvj<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* pvl<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* pvo<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* qcx<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* qcz<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* qdb<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* qdd<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* qdf<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* qdh<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* qdj<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* qdl<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* qdn<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* qdp<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* qdr<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* qdt<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* qdv<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* qdx<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* qdz<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* qmb<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* qmi<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rhr<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rhy<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rif<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rim<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rit<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rja<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rng<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rni<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rnm<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rno<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rsp<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rsw<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rtd<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rtk<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rtn<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rtr<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rtu<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rty<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rub<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* ruf<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rui<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rum<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rup<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rut<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* ruw<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rva<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rvd<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rvh<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rvk<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rvo<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rvr<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rvv<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rwc<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rwj<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rwq<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rwx<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rxe<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rxl<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rxr<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rxs<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rxt<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rxv<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rxx<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rxz<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* ryb<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* ryd<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* ryf<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rzs<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rzu<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rzw<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* rzy<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* saa<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* sac<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* sae<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* sag<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* sdi<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* sdp<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* sdw<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* sed<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* sek<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* ser<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* sez<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* sfg<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* sfk<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* sfr<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* sfy<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* sgf<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* sgm<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* sgt<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* sgx<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* sha<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* she<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* shh<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* sif<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* siy<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* sjf<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* sjj<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* sjl<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* skg<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* slk<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
    internal static unsafe T* slm<T>(T* a, T* b) where T : unmanaged => CopyConstruct(a, b);
}

// Stand-in for the host's native runtime: its C++ allocator (operator new, sized operator delete), its
// reference-counted string elements (MathWorks.String), the buffers of its containers (mwboost.container, std) and
// the native objects whose constructors, copies and destructors the module's thunks call.
// Memory is real unmanaged memory (Marshal.AllocHGlobal). A native object of this runtime is a block whose first word
// points to the unmanaged data it owns, or is 0: its constructors set that word, its copies copy what it points to,
// its destructors free it. A string element keeps its text there and its reference count at offset 32.
using System;
using System.Runtime.InteropServices;
using System.Threading;
using MathWorks.String;
using MathWorks.String.detail;

internal partial class Module1
{
    internal static unsafe void* @new(ulong size) => (void*)Marshal.AllocHGlobal(new IntPtr((long)size));

    internal static unsafe void delete(void* p, ulong size) => Marshal.FreeHGlobal((IntPtr)p);

    // The one destructor body: frees what the object owns.
    internal static unsafe void ReleaseOwned(void* obj)
    {
        if (obj == null || *(IntPtr*)obj == IntPtr.Zero) return;
        Marshal.FreeHGlobal(*(IntPtr*)obj);
        *(IntPtr*)obj = IntPtr.Zero;
    }

    // The one copy body: the new object owns a copy of the source's text.
    internal static unsafe T* CopyConstruct<T>(T* target, T* source) where T : unmanaged
    {
        *(sbyte**)target = DupText(*(sbyte**)source);
        return target;
    }

    // The one assignment body: the target's text is replaced by a copy of the source's.
    internal static unsafe void AssignText(void* target, void* source)
    {
        if (target == source) return;
        sbyte* text = DupText(*(sbyte**)source);
        ReleaseOwned(target);
        *(sbyte**)target = text;
    }

    internal static unsafe sbyte* DupText(sbyte* text)
    {
        if (text == null) return null;
        int length = 0;
        while (text[length] != 0) length++;
        sbyte* copy = (sbyte*)Marshal.AllocHGlobal(length + 1);
        Buffer.MemoryCopy(text, copy, length + 1, length + 1);
        return copy;
    }

    // Destructors of the runtime's objects (std strings and streams, boost containers and shared counts, lxe objects,
    // COS pointers and conversions, signature maps, critical sections...).
    internal static unsafe void DeleteCriticalSection<T>(T* a) where T : unmanaged => ReleaseOwned(a);
    internal static unsafe void DestroySystemError<T>(T* a) where T : unmanaged => ReleaseOwned(a);
    internal static unsafe void ReleaseAssemblyMethodInfo<T>(T* a) where T : unmanaged => ReleaseOwned(a);
    internal static unsafe void Destroy<T>(T* a) where T : unmanaged => ReleaseOwned(a);
    internal static unsafe void utFree(void* p) => Marshal.FreeHGlobal((IntPtr)p);

    // Constructors and assignments.
    internal static unsafe void Construct<T>(T* a) where T : unmanaged => *(void**)a = null;
    internal static unsafe void Construct(bup* a, buw* b, buf* c) => *(void**)a = null;
    internal static unsafe void Construct(buq* a, bun* b, buo* c) => *(void**)a = null;
    internal static unsafe void InitWithValue(NativeLayouts.StdObjectBase* a, NativeLayouts.ValueTag tag) => *(void**)a = null;
    internal static unsafe void InitWithAllocator(NativeLayouts.StdObjectBase* a, NativeLayouts.AllocatorTag tag, NativeLayouts.NativeString* s) => CopyConstruct(a, (NativeLayouts.StdObjectBase*)s);
    internal static unsafe void InitWithKey(NativeLayouts.StdObjectBase* a, NativeLayouts.KeyTag tag, NativeLayouts.StreamBuffer* s) => CopyConstruct(a, (NativeLayouts.StdObjectBase*)s);
    internal static unsafe void CopyConstructInto(btd* a, bta* b) => CopyConstruct((btd*)b, a);
    internal static unsafe void Construct<T>(T* a, NativeLayouts.gv tag, StringArrayVariant** v) where T : unmanaged => *(void**)a = *v;
    internal static unsafe bsj* GetSlotHolder(bub* a) => *(bsj**)a;
    internal static unsafe void CopyStdObject(NativeLayouts.StdObjectA* a, NativeLayouts.StdObjectA* b) => AssignText(a, b);
    internal static unsafe void Assign<T>(T* a, T* b) where T : unmanaged => AssignText(a, b);

    // A sequence built from the bytes [first, last), and one of count zeroed elements.
    internal static unsafe void Construct(NativeLayouts.apq* a, NativeLayouts.apv* first, NativeLayouts.apw* last)
    {
        long length = (byte*)last - (byte*)first;
        void* data = @new((ulong)length);
        Buffer.MemoryCopy(first, data, length, length);
        *(void**)a = data;
    }

    internal static unsafe void Construct(NativeLayouts.apt* a, ulong* count, NativeLayouts._Container_base0* proxy)
    {
        byte* data = (byte*)@new(*count * 8);
        for (ulong i = 0; i < *count * 8; i++) data[i] = 0;
        *(void**)a = data;
    }

    // A stream buffer's text set from the characters between two positions.
    internal static unsafe void CopyRange(NativeLayouts.StreamBuffer* t, StreamPosition b, StreamPosition e)
    {
        sbyte* first = *(sbyte**)&b;
        long length = *(sbyte**)&e - first;
        sbyte* text = (sbyte*)@new((ulong)length + 1);
        Buffer.MemoryCopy(first, text, length, length);
        text[length] = 0;
        ReleaseOwned(t);
        *(sbyte**)t = text;
    }

    // String elements: text, reference count (+32), release of the last reference.
    internal static unsafe sbyte* ToStringView(NativeLayouts.NativeString* s) => *(sbyte**)s;

    internal static unsafe StringElementPtr.StringElement* InitStringElement(StringElementPtr.StringElement* e, sbyte* text)
    {
        *(sbyte**)e = DupText(text);
        *(long*)((byte*)e + 32) = 1;
        return e;
    }

    internal static unsafe sbyte* GetStringData(NativeLayouts.jl* s) => *(sbyte**)s;

    internal static unsafe void AtomicAdd(long address, ulong n, NativeLayouts.memory_order order) => Interlocked.Add(ref *(long*)address, (long)n);

    internal static unsafe void FreeBlock(ulong element)
    {
        if (Interlocked.Decrement(ref *(long*)(element + 32)) == 0)
        {
            DestroyStringElement((StringElementPtr.StringElement*)element, 1);
        }
    }

    // Container buffers: raw pointers, allocation, release, filling and inserting value-initialized elements.
    internal static unsafe ulong* UnwrapUlongBlock(long p) => (ulong*)p;
    internal static unsafe ulong* AsUlongPointer(ulong* p) => p;
    internal static unsafe StringElementPtr* UnwrapStringBlock(long p) => (StringElementPtr*)p;
    internal static unsafe StringElementPtr* AsStringPtrPointer(StringElementPtr* p) => p;
    internal static unsafe void MakeSpan(cppcompat.detail.span.gd* span, mwboost.container.ContainerBlob2* array, long offset) => *(byte**)span = *(byte**)array + offset;
    internal static unsafe void Deallocate(mwboost.container.kz* a, ulong* p, ulong n) => delete(p, n * 8);
    internal static unsafe void Deallocate(mwboost.container.lb* a, StringElementPtr* p, ulong n) => delete(p, n * 8);

    internal static unsafe ulong* AllocationCommand(mwboost.container.ContainerBlob14* a, mwboost.move_detail.gg tag, uint command, ulong limit, ulong* preferredSize, ulong** reuse)
    {
        return (ulong*)@new(*preferredSize * 8);
    }

    internal static unsafe void ValueInitialize(mwboost.container.lb* a, ulong n, StringElementPtr* p)
    {
        for (ulong i = 0; i < n; i++) ((long*)p)[i] = 0;
    }

    internal static unsafe void InsertValueInitialized(mwboost.container.lb* a, StringElementPtr* pos, StringElementPtr* last, ulong n, mwboost.container.Support.gi proxy)
    {
        long bytes = (byte*)last - (byte*)pos;
        Buffer.MemoryCopy(pos, (long*)pos + n, bytes, bytes);
        ValueInitialize(a, n, pos);
    }

    internal static void ThrowLengthError() => throw new SEHException("container: requested size exceeds max_size()");
}

/*
 * Low-level helpers that work on native object layouts through raw pointers. Each one either reads
 * or writes the first 8-byte slot at an address, or casts the address to a related layout and
 * forwards it to a Destroy, Assign, Construct, Deallocate or allocation overload, usually
 * returning the target address so calls can be chained. A string element handle is a single 64-bit
 * slot that holds zero when empty. Copying it bumps a counter inside the pointed-to block, moving
 * it transfers the slot and zeroes the source, and releasing it calls FreeBlock and then zeroes
 * it. Buffer helpers allocate and free arrays of 8-byte elements, and they reject counts above a
 * fixed maximum before multiplying by 8. Destroy-with-flags helpers run the destructor first and
 * free the object's own storage only when bit 0 of the flag is set.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using MathWorks.String;
using MathWorks.String.detail;

internal partial class Module1
{
    /// <summary>
    /// Returns the storage address it was given without touching it. The size and tag arguments are
    /// ignored, so whoever calls this must construct the object at that address afterwards.
    /// </summary>
    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, aq.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Zeroes the slot without calling FreeBlock. Use it only on a slot that owns nothing, for
    /// example fresh storage; on a live slot the block it referred to would never be released
    /// through this slot.
    /// </summary>
    internal unsafe static StringElementPtr* ResetStringPtr(StringElementPtr* a)
    {
        *(long*)a = 0L;
        return a;
    }

    [SpecialName]
    internal unsafe static StringElementPtr* CopyAssignStringPtr(StringElementPtr* a, StringElementPtr* strPtr)
    {
        // The source value is read before the target is written, so passing the same slot twice
        // leaves its value unchanged and still bumps the counter once.
        long num = *(long*)strPtr;
        *(long*)a = num;
        // A zero slot is the empty state. There is no block behind it, so there is no counter to
        // touch.
        if (num != 0L)
        {
            // The counter lives 32 bytes into the block that the slot points at. For a slot
            // holding address X, the 64-bit value at X+32 grows by 1. Relaxed ordering makes the
            // increment atomic but imposes no ordering on other memory accesses.
            AtomicAdd(num + 32L, 1uL, NativeLayouts.memory_order.memory_order_relaxed);
        }
        return a;
    }

    /// <summary>
    /// The target's previous value is overwritten without being released. Callers must release it
    /// first, or use ReleaseAndMoveStringPtr. Zeroing the source afterwards leaves exactly one slot
    /// referring to the block.
    /// </summary>
    internal unsafe static StringElementPtr* MoveAssignStringPtr(StringElementPtr* a, StringElementPtr* strPtr)
    {
        *(long*)a = *(long*)strPtr;
        *(long*)strPtr = 0L;
        return a;
    }

    internal unsafe static void ReleaseStringPtr(StringElementPtr* a)
    {
        // The slot is reinterpreted as an unsigned address so it can be handed to FreeBlock, which
        // takes the raw value.
        ulong num = (ulong)(*(long*)a);
        if (num != 0)
        {
            // The slot is zeroed only after FreeBlock returns. A second release on the same slot
            // then sees zero and does nothing.
            FreeBlock(num);
            *(long*)a = 0L;
        }
    }

    internal unsafe static StringElementPtr* ReleaseAndMoveStringPtr(StringElementPtr* a, StringElementPtr* strPtr)
    {
        // Unlike MoveAssignStringPtr, this first hands the target's current block to FreeBlock. It
        // then takes over the source's value and clears the source.
        ulong num = (ulong)(*(long*)a);
        if (num != 0)
        {
            FreeBlock(num);
        }
        *(long*)a = *(long*)strPtr;
        *(long*)strPtr = 0L;
        return a;
    }

    /// <summary>
    /// Destroys the element's contents through its jl layout. When bit 0 of A_0 is set it also
    /// frees the element's own 40 bytes. The address is returned either way, so after a freeing
    /// call the result must not be dereferenced.
    /// </summary>
    internal unsafe static void* DestroyStringElement(StringElementPtr.StringElement* a, uint A_0)
    {
        Destroy((NativeLayouts.jl*)a);
        if ((A_0 & 1u) != 0u)
        {
            delete(a, 40uL);
        }
        return a;
    }

    /// <summary>
    /// Same destruction as DestroyStringElement with the flag clear. The element's storage itself
    /// is left for its owner.
    /// </summary>
    internal unsafe static void FinalizeStringElement(StringElementPtr.StringElement* a)
    {
        Destroy((NativeLayouts.jl*)a);
    }

    /// <summary>
    /// Same in-place contract as PlacementNew: the address comes back unchanged and construction is
    /// up to the caller.
    /// </summary>
    internal unsafe static void* PlacementNewBoost(ulong __unnamed000, void* p, boost_container_new_t __unnamed002)
    {
        return p;
    }

    /// <summary>
    /// Empty counterpart of the in-place new above. Nothing was allocated, so nothing is freed.
    /// </summary>
    internal unsafe static void delete(void* A_0, void* A_1, boost_container_new_t A_2)
    {
    }

    /// <summary>
    /// Every Dispose* exception helper here casts its argument to the shared exception layout and
    /// destroys it there. They differ only in the declared parameter type.
    /// </summary>
    internal unsafe static void DisposeContainerException(mwboost.container.exception* a)
    {
        Destroy((NativeLayouts.exception*)a);
    }

    internal unsafe static void DisposeBadAlloc(mwboost.container.bad_alloc* a)
    {
        Destroy((NativeLayouts.exception*)a);
    }

    internal unsafe static void DisposeOutOfRange(mwboost.container.out_of_range* a)
    {
        Destroy((NativeLayouts.exception*)a);
    }

    internal unsafe static void DisposeLengthError(mwboost.container.length_error* a)
    {
        Destroy((NativeLayouts.exception*)a);
    }

    internal unsafe static void DisposeLogicError(mwboost.container.logic_error* a)
    {
        Destroy((NativeLayouts.exception*)a);
    }

    internal unsafe static void DisposeRuntimeError(mwboost.container.runtime_error* a)
    {
        Destroy((NativeLayouts.exception*)a);
    }

    /// <summary>
    /// Copies nothing and just returns the target, so the layout carries no state that assignment
    /// needs to transfer.
    /// </summary>
    [SpecialName]
    internal unsafe static mwboost.container.jm* CopyAssignContainerJm(mwboost.container.jm* a, mwboost.container.jm* A_0)
    {
        return a;
    }

    /// <summary>
    /// Returns null for any object without inspecting it.
    /// </summary>
    internal unsafe static MathWorks.ts.iTypeExpression* GetNullTypeExpression(MathWorks.lxe.LxeObject* a)
    {
        return null;
    }

    /// <summary>
    /// Always reports the object as non-empty, whatever it contains.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsLxeObjectEmpty(MathWorks.lxe.LxeObject* a)
    {
        return false;
    }

    internal unsafe static void ReleaseLxeObject(MathWorks.lxe.LxeObject* pobj)
    {
        Destroy(pobj);
    }

    /// <summary>
    /// Only the element argument decides the result: 1 gives false, and 0 or 2 give true. The array
    /// pointer is not read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsElementNotOne(coretypes.array.detail.bn.__l2.ew* a, ulong element)
    {
        return element != 1;
    }

    /// <summary>
    /// Destruction is delegated to the base message-id layout at the same address.
    /// </summary>
    internal unsafe static void DestroyMissingNotSupported(MATLAB.@string.MissingNotSupported* a)
    {
        DestroyMessageId((resource_core.BaseMsgID*)a);
    }

    /// <summary>
    /// Assignment copies the base message-id part only, through AssignMessageId.
    /// </summary>
    [SpecialName]
    internal unsafe static MATLAB.@string.MissingNotSupported* CopyAssignMissingNotSupported(MATLAB.@string.MissingNotSupported* a, MATLAB.@string.MissingNotSupported* A_0)
    {
        AssignMessageId((resource_core.BaseMsgID*)a, (resource_core.BaseMsgID*)A_0);
        return a;
    }

    internal unsafe static void DestroyMathWorksString(MathWorks.String.String* a)
    {
        Destroy((MathWorks.lxe.LxeObject*)a);
    }

    /// <summary>
    /// The Jp and Jx variants are both destroyed as ContainerBlob12. The Jw and Jy variants below
    /// go through ContainerBlob11.
    /// </summary>
    internal unsafe static void DestroyContainerJp(mwboost.container.ContainerBlob2* a)
    {
        Destroy((mwboost.container.ContainerBlob12*)a);
    }

    internal unsafe static void DestroyContainerJw(mwboost.container.ContainerBlob1* a)
    {
        Destroy((mwboost.container.ContainerBlob11*)a);
    }

    internal unsafe static void DestroyContainerJx(mwboost.container.ContainerBlob4* a)
    {
        Destroy((mwboost.container.ContainerBlob12*)a);
    }

    internal unsafe static void DestroyContainerJy(mwboost.container.ContainerBlob3* a)
    {
        Destroy((mwboost.container.ContainerBlob11*)a);
    }

    internal unsafe static void ReleaseMathWorksString(MathWorks.String.String* str)
    {
        Destroy((MathWorks.lxe.LxeObject*)str);
    }

    /// <summary>
    /// Both exception_ptr assignments forward to the kf Assign overload with the target first. The
    /// target address is returned afterwards.
    /// </summary>
    internal unsafe static mwboost.exception_ptr* AssignExceptionPtr(mwboost.exception_ptr* a, mwboost.kf* ptr)
    {
        Assign((mwboost.kf*)a, ptr);
        return a;
    }

    [SpecialName]
    internal unsafe static mwboost.exception_ptr* CopyAssignExceptionPtr(mwboost.exception_ptr* a, mwboost.exception_ptr* A_0)
    {
        Assign((mwboost.kf*)a, (mwboost.kf*)A_0);
        return a;
    }

    /// <summary>
    /// Copies one 8-byte slot and does not bump any counter. Unlike CopyAssignStringPtr, the target
    /// does not take a counted share of whatever the slot refers to.
    /// </summary>
    [SpecialName]
    internal unsafe static mwboost.container.jt* CopyAssignContainerJt(mwboost.container.jt* a, mwboost.container.jt* other)
    {
        *(long*)a = *(long*)other;
        return a;
    }

    [SpecialName]
    internal unsafe static mwboost.container.js* CopyAssignContainerJs(mwboost.container.js* a, mwboost.container.js* other)
    {
        *(long*)a = *(long*)other;
        return a;
    }

    internal unsafe static mwboost.exception_detail.clone_base* CloneExceptionWithAllocation(foundation.core.except.MemoryBlock33* a)
    {
        // Reserves 192 bytes for the copy before constructing anything in them.
        foundation.core.except.MemoryBlock33* result = (foundation.core.except.MemoryBlock33*)@new(192uL);
        // The flag starts false and becomes true only once construction has finished without
        // throwing.
        bool b = false;
        foundation.core.except.MemoryBlock33* result2;
        try
        {
            if (result != null)
            {
                // A null result from the allocation skips construction, and null is then returned.
                result2 = CopyConstruct(result, a);
            }
            else
            {
                result2 = null;
            }
            b = true;
        }
        finally
        {
            // If CopyConstruct throws, the flag is still false, so the 192 bytes are freed before
            // the exception leaves. On success the block is kept for the caller.
            if (!b)
            {
                delete(result, 192uL);
            }
        }
        // The copy is returned as its clone_base view. The caller then owns the 192-byte block.
        return (mwboost.exception_detail.clone_base*)result2;
    }

    internal unsafe static sbyte* GetExceptionMessage(foundation.core.except.MemoryBlock33* a)
    {
        // The message text comes from the IException view at the same address.
        return GetExceptionWhat((foundation.core.except.IException*)a);
    }

    /// <summary>
    /// Each DestroyStd* helper below casts to one of three layouts and destroys it there: pl, pk,
    /// or the _Bxty of the matching pb, pc or pd. Several distinct types share each target.
    /// </summary>
    internal unsafe static void DestroyStdKw(NativeLayouts.kw* a)
    {
        Destroy((NativeLayouts.pl*)a);
    }

    internal unsafe static void DestroyStdKx(NativeLayouts.kx* a)
    {
        Destroy((NativeLayouts.pk*)a);
    }

    internal unsafe static void DestroyStdOu(NativeLayouts.ou* a)
    {
        Destroy((NativeLayouts.pb._Bxty*)a);
    }

    internal unsafe static void DestroyStdOv(NativeLayouts.ov* a)
    {
        Destroy((NativeLayouts.pc._Bxty*)a);
    }

    internal unsafe static void DestroyStdOw(NativeLayouts.ow* a)
    {
        Destroy((NativeLayouts.pd._Bxty*)a);
    }

    internal unsafe static void DestroyStdOx(NativeLayouts.ox* a)
    {
        Destroy((NativeLayouts.pl*)a);
    }

    internal unsafe static void DestroyStdOy(NativeLayouts.oy* a)
    {
        Destroy((NativeLayouts.pk*)a);
    }

    internal unsafe static void DestroyStdPb(NativeLayouts.pb* a)
    {
        Destroy((NativeLayouts.pb._Bxty*)a);
    }

    internal unsafe static void DestroyStdPc(NativeLayouts.pc* a)
    {
        Destroy((NativeLayouts.pc._Bxty*)a);
    }

    internal unsafe static void DestroyStdPd(NativeLayouts.pd* a)
    {
        Destroy((NativeLayouts.pd._Bxty*)a);
    }

    internal unsafe static void DestroyStdPe(NativeLayouts.pe* a)
    {
        Destroy((NativeLayouts.pl*)a);
    }

    internal unsafe static void DestroyStdPf(NativeLayouts.pf* a)
    {
        Destroy((NativeLayouts.pk*)a);
    }

    internal unsafe static void DestroyStdPg(NativeLayouts.pg* a)
    {
        Destroy((NativeLayouts.pl*)a);
    }

    internal unsafe static void DestroyStdPh(NativeLayouts.ph* a)
    {
        Destroy((NativeLayouts.pk*)a);
    }

    internal unsafe static void DestroyStdPi(NativeLayouts.pi* a)
    {
        Destroy((NativeLayouts.pl*)a);
    }

    internal unsafe static void DestroyStdPj(NativeLayouts.pj* a)
    {
        Destroy((NativeLayouts.pk*)a);
    }

    /// <summary>
    /// Treats the container's first slot as an array of element-handle pointers. No data is moved.
    /// </summary>
    internal unsafe static StringElementPtr** ReinterpretContainerJtAsPtrs(mwboost.container.jt* a)
    {
        return (StringElementPtr**)a;
    }

    /// <summary>
    /// Stores the pointer value itself in the slot, not the value it points to.
    /// </summary>
    internal unsafe static mwboost.container.js* AssignContainerJsPtr(mwboost.container.js* a, StringElementPtr* ptr)
    {
        *(long*)a = (long)ptr;
        return a;
    }

    internal unsafe static StringElementPtr** ReinterpretContainerJsAsPtrs(mwboost.container.js* a)
    {
        return (StringElementPtr**)a;
    }

    internal unsafe static cppcompat.detail.span.gd* ConvertSpanFromArray(coretypes.array.jr* a, cppcompat.detail.span.gd* b)
    {
        // Builds the span over the array starting at offset 0, writes it into b, and returns b.
        MakeSpan(b, (mwboost.container.ContainerBlob2*)a, 0L);
        return b;
    }

    internal unsafe static ulong* GetContainerKyData(mwboost.container.ContainerBlob12* a)
    {
        // The first 8 bytes hold the start address of the ulong storage, and that address is
        // returned.
        return (ulong*)(*(long*)a);
    }

    internal unsafe static mwboost.container.kz* CastContainerKyToKz(mwboost.container.ContainerBlob12* a)
    {
        return (mwboost.container.kz*)a;
    }

    internal unsafe static mwboost.container.pt* CastKzToPt(mwboost.container.kz* a)
    {
        return (mwboost.container.pt*)a;
    }

    /// <summary>
    /// Same idea as GetContainerKyData, but the stored address is read as element handles.
    /// </summary>
    internal unsafe static StringElementPtr* GetContainerLaPointer(mwboost.container.ContainerBlob11* a)
    {
        return (StringElementPtr*)(*(long*)a);
    }

    internal unsafe static mwboost.container.lb* CastLaToLb(mwboost.container.ContainerBlob11* a)
    {
        return (mwboost.container.lb*)a;
    }

    internal unsafe static StringElementPtr** ReinterpretPxAsPtrs(mwboost.container.ContainerBlob13* a)
    {
        return (StringElementPtr**)a;
    }

    internal unsafe static mwboost.container.py* CastLbToPy(mwboost.container.lb* a)
    {
        return (mwboost.container.py*)a;
    }

    internal unsafe static void TidyStdRk(NativeLayouts.rk* a)
    {
        // The two Tidy helpers destroy through the rp and rw layouts respectively.
        Destroy((NativeLayouts.rp*)a);
    }

    internal unsafe static void TidyStdRl(NativeLayouts.rl* a)
    {
        Destroy((NativeLayouts.rw*)a);
    }

    /// <summary>
    /// Same flag rule as DestroyStringElement, but the object freed here is 88 bytes.
    /// </summary>
    internal unsafe static void* DestroyMsgIdWithFlags(resource_core.GenericMsgIDHolder.MsgID* a, uint A_0)
    {
        DestroyMessageId((resource_core.BaseMsgID*)a);
        if ((A_0 & 1u) != 0u)
        {
            delete(a, 88uL);
        }
        return a;
    }

    [SpecialName]
    internal unsafe static NativeLayouts.me* CopyAssignStdMe(NativeLayouts.me* a, NativeLayouts.me* A_0)
    {
        // Assignment for this layout transfers nothing.
        return a;
    }

    [SpecialName]
    internal unsafe static NativeLayouts.ol* CopyAssignStdOl(NativeLayouts.ol* a, NativeLayouts.ol* A_0)
    {
        return a;
    }

    internal unsafe static void DestroyMsgId(resource_core.GenericMsgIDHolder.MsgID* a)
    {
        DestroyMessageId((resource_core.BaseMsgID*)a);
    }

    internal unsafe static ulong* OffsetContainerKyData(mwboost.container.ContainerBlob12* a, ulong n)
    {
        // Indexes the stored array as 8-byte elements. With n = 3 the result is the stored start
        // address plus 24.
        return (ulong*)((long)(n * 8) + *(long*)a);
    }

    internal unsafe static ulong** ReinterpretPsAsUlongPtrs(mwboost.container.ContainerBlob14* a)
    {
        // Reinterprets the container's first slot as a pointer-to-pointer. No data is read.
        return (ulong**)a;
    }

    internal unsafe static mwboost.container.kz* CastPsToKz(mwboost.container.ContainerBlob14* a)
    {
        return (mwboost.container.kz*)a;
    }

    internal unsafe static void DeallocatePsBuffer(mwboost.container.ContainerBlob14* a, ulong** p, ulong n)
    {
        // The buffer address is read from the slot at p, not from p itself. n is passed through
        // unchanged as the element count.
        Deallocate((mwboost.container.kz*)a, (ulong*)(*(long*)p), n);
    }

    [SpecialName]
    internal unsafe static mwboost.container.pt* CopyAssignContainerPt(mwboost.container.pt* a, mwboost.container.pt* A_0)
    {
        return a;
    }

    internal unsafe static mwboost.container.lb* CastPxToLb(mwboost.container.ContainerBlob13* a)
    {
        return (mwboost.container.lb*)a;
    }

    internal unsafe static void DeallocatePxBuffer(mwboost.container.ContainerBlob13* a, StringElementPtr** p, ulong n)
    {
        // Same slot-reading rule as DeallocatePsBuffer, but for an element-handle buffer through
        // the lb overload.
        Deallocate((mwboost.container.lb*)a, (StringElementPtr*)(*(long*)p), n);
    }

    [SpecialName]
    internal unsafe static mwboost.container.py* CopyAssignContainerPy(mwboost.container.py* a, mwboost.container.py* A_0)
    {
        return a;
    }

    /// <summary>
    /// Bit 0 of A_0 also frees the object's 32 bytes after Destroy runs.
    /// </summary>
    internal unsafe static void* DestroyStdJl(NativeLayouts.jl* a, uint A_0)
    {
        Destroy(a);
        if ((A_0 & 1u) != 0u)
        {
            delete(a, 32uL);
        }
        return a;
    }

    [SpecialName]
    internal unsafe static NativeLayouts.qx* CopyAssignStdQx(NativeLayouts.qx* a, NativeLayouts.qx* A_0)
    {
        return a;
    }

    internal unsafe static void DeallocateKzBuffer(mwboost.container.kz* a, ulong* p, ulong n)
    {
        // Forwards to the kz overload with the same pointer and count.
        Deallocate(a, p, n);
    }

    internal unsafe static void DeallocateLbBuffer(mwboost.container.lb* a, StringElementPtr* p, ulong n)
    {
        // Forwards to the lb overload with the same pointer and count.
        Deallocate(a, p, n);
    }

    internal unsafe static mwboost.container.pt* CastKzToPtMove(mwboost.container.kz* a)
    {
        return (mwboost.container.pt*)a;
    }

    internal unsafe static void FreePtBuffer(mwboost.container.pt* a, ulong* p, ulong n)
    {
        // The allocator argument is unused. The byte size passed to delete is n times 8, so n = 4
        // frees 32 bytes.
        delete(p, n * 8);
    }

    internal unsafe static mwboost.container.py* CastLbToPyMove(mwboost.container.lb* a)
    {
        return (mwboost.container.py*)a;
    }

    internal unsafe static void FreePyBuffer(mwboost.container.py* a, StringElementPtr* p, ulong n)
    {
        // Frees an element-handle buffer. Each handle occupies 8 bytes, so the size is again n *
        // 8.
        delete(p, n * 8);
    }

    internal unsafe static void FreePtUlongBuffer(mwboost.container.pt* a, ulong* ptr, ulong n)
    {
        // Same sizing as FreePtBuffer.
        delete(ptr, n * 8);
    }

    internal unsafe static void FreePySepBuffer(mwboost.container.py* a, StringElementPtr* ptr, ulong n)
    {
        // Same sizing as FreePyBuffer.
        delete(ptr, n * 8);
    }

    /// <summary>
    /// Ignores all of its arguments and does nothing.
    /// </summary>
    internal unsafe static void NoOpKzDeallocate(mwboost.container.kz* A_0, ulong* A_1, ulong A_2)
    {
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal unsafe static ulong* ReturnUlongPtr(ulong* p)
    {
        return p;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal unsafe static StringElementPtr* ReturnStringPtr(StringElementPtr* p)
    {
        return p;
    }

    [SpecialName]
    internal unsafe static NativeLayouts.qh* CopyAssignStdQh(NativeLayouts.qh* a, NativeLayouts.qh* A_0)
    {
        // Like the other empty copy-assignments, this copies no fields.
        return a;
    }

    [SpecialName]
    internal unsafe static NativeLayouts.ls* CopyAssignStdLs(NativeLayouts.ls* a, NativeLayouts.ls* A_0)
    {
        return a;
    }

    [SpecialName]
    internal unsafe static NativeLayouts.ql* CopyAssignStdQl(NativeLayouts.ql* a, NativeLayouts.ql* A_0)
    {
        return a;
    }

    [SpecialName]
    internal unsafe static NativeLayouts.lx* CopyAssignStdLx(NativeLayouts.lx* a, NativeLayouts.lx* A_0)
    {
        return a;
    }

    /// <summary>
    /// Bit 0 of A_0 frees 8 bytes after Destroy runs on the object.
    /// </summary>
    internal unsafe static void* DestroyMwboostRo(mwboost.ro* a, uint A_0)
    {
        Destroy(a);
        if ((A_0 & 1u) != 0u)
        {
            delete(a, 8uL);
        }
        return a;
    }

    /// <summary>
    /// Same pattern as DestroyMwboostRo, also freeing 8 bytes when bit 0 is set.
    /// </summary>
    internal unsafe static void* DestroyMwboostRu(mwboost.ru* a, uint A_0)
    {
        Destroy(a);
        if ((A_0 & 1u) != 0u)
        {
            delete(a, 8uL);
        }
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool AreContainerUhNotEqual(mwboost.container.ContainerBlob10* l, mwboost.container.ContainerBlob10* r)
    {
        // Compares the stored addresses, not the values they point to. Two positions into the same
        // buffer at the same spot compare equal.
        return *(long*)l != *(long*)r;
    }

    internal unsafe static ulong* GetContainerUhPointer(mwboost.container.ContainerBlob10* a)
    {
        return (ulong*)(*(long*)a);
    }

    internal unsafe static ulong* ResolveUlongPtr(ulong* r)
    {
        // The result depends entirely on AsUlongPointer.
        return AsUlongPointer(r);
    }

    internal unsafe static StringElementPtr* ResolveStringPtr(StringElementPtr* r)
    {
        // The result depends entirely on AsStringPtrPointer.
        return AsStringPtrPointer(r);
    }

    internal unsafe static void AssignPsFromPointer(mwboost.container.ContainerBlob14* a, ulong** p)
    {
        *(long*)a = *(long*)p;
    }

    internal unsafe static mwboost.container.kz* CastPsToKzMove(mwboost.container.ContainerBlob14* a)
    {
        return (mwboost.container.kz*)a;
    }

    internal unsafe static ulong* ForwardPsAllocation(mwboost.container.ContainerBlob14* a, uint command, ulong limit_size, ulong* prefer_in_recvd_out_size, ulong** reuse)
    {
        // A default tag value is built here only to choose the AllocationCommand overload. All
        // other arguments pass straight through.
        mwboost.move_detail.gg gg = default(mwboost.move_detail.gg);
        return AllocationCommand(a, gg, command, limit_size, prefer_in_recvd_out_size, reuse);
    }

    internal unsafe static mwboost.container.Support.gi* ReturnDtlGi(mwboost.container.ContainerBlob11* a, mwboost.container.Support.gi* b, mwboost.container.value_init_t A_0)
    {
        // Returns b unchanged and ignores both the container and the tag.
        return b;
    }

    internal unsafe static mwboost.container.lb* CastPxToLbMove(mwboost.container.ContainerBlob13* a)
    {
        return (mwboost.container.lb*)a;
    }

    internal unsafe static ulong GetKzMaxSize(mwboost.container.kz* a)
    {
        // The fixed maximum element count is 2^60 - 1. Multiplying it by 8 gives 2^63 - 8 bytes,
        // which still fits in a signed 64-bit value.
        return 1152921504606846975uL;
    }

    internal unsafe static ulong* AllocateKzBuffer(mwboost.container.kz* a, ulong n)
    {
        // The count is checked before the multiplication, so n * 8 below cannot wrap. For example,
        // n = 2^60 goes to ThrowLengthError, while n = 10 allocates 80 bytes.
        if (n > 1152921504606846975)
        {
            // No fallback is coded here. The method relies on ThrowLengthError to stop the
            // allocation path.
            ThrowLengthError();
        }
        return (ulong*)@new(n * 8);
    }

    internal unsafe static ulong GetKzMaxSizeWithTag(mwboost.move_detail.gl __unnamed000, mwboost.container.kz* a)
    {
        // The tag argument only picks the overload. The limit is the same 2^60 - 1 as the untagged
        // versions.
        return 1152921504606846975uL;
    }

    internal unsafe static ulong GetKzMaxSizeAlt(mwboost.container.kz* a)
    {
        return 1152921504606846975uL;
    }

    /// <summary>
    /// The hint is ignored. Apart from the parameter names, this behaves exactly like
    /// AllocateKzBuffer.
    /// </summary>
    internal unsafe static ulong* AllocateKzBufferWithHint(mwboost.container.kz* a, ulong count, void* hint)
    {
        if (count > 1152921504606846975)
        {
            ThrowLengthError();
        }
        return (ulong*)@new(count * 8);
    }

    internal unsafe static ulong GetLbMaxSize(mwboost.container.lb* a)
    {
        // Element handles are also 8 bytes each, so the lb limit equals the kz limit.
        return 1152921504606846975uL;
    }

    internal unsafe static StringElementPtr* AllocateLbStringBuffer(mwboost.container.lb* a, ulong n)
    {
        if (n > 1152921504606846975)
        {
            ThrowLengthError();
        }
        return (StringElementPtr*)@new(n * 8);
    }

    internal unsafe static ulong GetPtMaxSize(mwboost.container.pt* a)
    {
        return 1152921504606846975uL;
    }

    /// <summary>
    /// The hint pointer p is ignored. Only n affects the allocation.
    /// </summary>
    internal unsafe static ulong* AllocatePtBufferWithHint(mwboost.container.pt* a, ulong n, void* p)
    {
        if (n > 1152921504606846975)
        {
            ThrowLengthError();
        }
        return (ulong*)@new(n * 8);
    }

    internal unsafe static ulong GetLbMaxSizeWithTag(mwboost.move_detail.gl __unnamed000, mwboost.container.lb* a)
    {
        return 1152921504606846975uL;
    }

    internal unsafe static ulong GetLbMaxSizeAlt(mwboost.container.lb* a)
    {
        return 1152921504606846975uL;
    }

    /// <summary>
    /// The same limit check protects the multiplication by 8.
    /// </summary>
    internal unsafe static StringElementPtr* AllocateLbBufferWithHint(mwboost.container.lb* a, ulong count, void* hint)
    {
        if (count > 1152921504606846975)
        {
            ThrowLengthError();
        }
        return (StringElementPtr*)@new(count * 8);
    }

    internal unsafe static ulong GetPtMaxSizeWithTag(mwboost.move_detail.gl __unnamed000, mwboost.container.pt* a)
    {
        return 1152921504606846975uL;
    }

    /// <summary>
    /// Neither the tag nor the trailing pointer affects the result.
    /// </summary>
    internal unsafe static ulong* AllocatePtBufferTagged(mwboost.move_detail.gf __unnamed000, mwboost.container.pt* a, ulong n, void* __unnamed003)
    {
        if (n > 1152921504606846975)
        {
            ThrowLengthError();
        }
        return (ulong*)@new(n * 8);
    }

    internal unsafe static ulong GetPtMaxSizeAlt(mwboost.container.pt* a)
    {
        return 1152921504606846975uL;
    }

    internal unsafe static ulong GetPyMaxSize(mwboost.container.py* a)
    {
        return 1152921504606846975uL;
    }

    /// <summary>
    /// Both the hint and the allocator are unused. Only the count matters.
    /// </summary>
    internal unsafe static StringElementPtr* AllocatePyStringBuffer(mwboost.container.py* a, ulong n, void* p)
    {
        if (n > 1152921504606846975)
        {
            ThrowLengthError();
        }
        return (StringElementPtr*)@new(n * 8);
    }

    internal unsafe static ulong* AllocatePtBuffer(mwboost.container.pt* a, ulong count)
    {
        if (count > 1152921504606846975)
        {
            ThrowLengthError();
        }
        // The allocation size is count * 8 bytes, for example 16 bytes when count is 2.
        return (ulong*)@new(count * 8);
    }

    internal unsafe static ulong GetPyMaxSizeWithTag(mwboost.move_detail.gl __unnamed000, mwboost.container.py* a)
    {
        return 1152921504606846975uL;
    }

    /// <summary>
    /// The tag and the trailing pointer are ignored, as in AllocatePtBufferTagged.
    /// </summary>
    internal unsafe static StringElementPtr* AllocatePyStringBufferTagged(mwboost.move_detail.gf __unnamed000, mwboost.container.py* a, ulong n, void* __unnamed003)
    {
        if (n > 1152921504606846975)
        {
            ThrowLengthError();
        }
        return (StringElementPtr*)@new(n * 8);
    }

    internal unsafe static ulong GetPyMaxSizeAlt(mwboost.container.py* a)
    {
        return 1152921504606846975uL;
    }

    internal unsafe static StringElementPtr* AllocatePyBuffer(mwboost.container.py* a, ulong count)
    {
        if (count > 1152921504606846975)
        {
            ThrowLengthError();
        }
        // Returns raw, unconstructed storage for count handles. The caller must set each slot, for
        // example to zero, before any release call reads it.
        return (StringElementPtr*)@new(count * 8);
    }

    internal unsafe static NativeLayouts.ox* ConstructStdOx(NativeLayouts.ox* a, NativeLayouts.gv __param0, StringArrayVariant** __param1)
    {
        // The ox, pe, pg, pi and pl constructors all build through the rl layout. The oy, pf, ph,
        // pj and pk constructors build through rk.
        Construct((NativeLayouts.rl*)a, __param0, __param1);
        return a;
    }

    internal unsafe static NativeLayouts.oy* ConstructStdOy(NativeLayouts.oy* a, NativeLayouts.gv __param0, StringArrayVariant** __param1)
    {
        Construct((NativeLayouts.rk*)a, __param0, __param1);
        return a;
    }

    internal unsafe static StringElementPtr* DereferenceStringPtrPtr(StringElementPtr** i)
    {
        // Loads the element-handle address stored at i.
        return (StringElementPtr*)(*(long*)i);
    }

    internal unsafe static void ReleaseLbStringPtr(mwboost.container.lb* a, StringElementPtr* p)
    {
        // The allocator argument is unused. The release follows the same FreeBlock-then-zero
        // sequence as ReleaseStringPtr.
        ulong num = (ulong)(*(long*)p);
        if (num != 0)
        {
            FreeBlock(num);
            *(long*)p = 0L;
        }
    }

    /// <summary>
    /// Writes nothing. Both arguments are ignored.
    /// </summary>
    internal unsafe static void NoOpUlongAssign(ulong* A_0, ulong A_1)
    {
    }

    internal unsafe static void* DestroyStdHr(NativeLayouts.StreamBuffer* a, uint A_0)
    {
        // The object is destroyed as a stream buffer, and its 32 bytes are freed only when bit 0
        // is set.
        Destroy(a);
        if ((A_0 & 1u) != 0u)
        {
            delete(a, 32uL);
        }
        return a;
    }

    internal unsafe static void* DestroyStdMd(NativeLayouts.md* a, uint A_0)
    {
        // The md layout is torn down through yo, and 40 bytes are freed when bit 0 of A_0 is set.
        Destroy((NativeLayouts.yo*)a);
        if ((A_0 & 1u) != 0u)
        {
            delete(a, 40uL);
        }
        return a;
    }

    internal unsafe static void FinalizeStdMd(NativeLayouts.md* a)
    {
        // The md, xj, xk, xl and xm finalizers all destroy through yo and never free the object
        // itself.
        Destroy((NativeLayouts.yo*)a);
    }

    internal unsafe static void FinalizeStdXj(NativeLayouts.xj* a)
    {
        Destroy((NativeLayouts.yo*)a);
    }

    internal unsafe static void FinalizeStdXk(NativeLayouts.xk* a)
    {
        Destroy((NativeLayouts.yo*)a);
    }

    internal unsafe static void FinalizeStdXl(NativeLayouts.xl* a)
    {
        Destroy((NativeLayouts.yo*)a);
    }

    internal unsafe static void FinalizeStdXm(NativeLayouts.xm* a)
    {
        Destroy((NativeLayouts.yo*)a);
    }

    internal unsafe static void ResetDtlXn(mwboost.container.Support.SupportBlob7* a)
    {
        *(long*)a = 0L;
    }

    internal unsafe static void ResetDtlXo(mwboost.container.Support.SupportBlob8* a)
    {
        *(long*)a = 0L;
    }

    internal unsafe static mwboost.container.Support.SupportBlob1* AssignDtlGxFromPtr(mwboost.container.Support.SupportBlob1* a, StringElementPtr* v)
    {
        *(long*)a = (long)v;
        return a;
    }

    internal unsafe static ulong* GetXvPointer(mwboost.container.ContainerBlob9* a)
    {
        // Reads the stored address as a ulong pointer.
        return (ulong*)(*(long*)a);
    }

    internal unsafe static mwboost.container.Support.SupportBlob2* AssignDtlGwFromPtr(mwboost.container.Support.SupportBlob2* a, ulong* v)
    {
        *(long*)a = (long)v;
        return a;
    }

    internal unsafe static StringElementPtr* GetContainerJsPtr(mwboost.container.js* a)
    {
        // Returns the stored handle address without dereferencing it.
        return (StringElementPtr*)(*(long*)a);
    }

    internal unsafe static mwboost.container.ContainerBlob10* CopyKyToUh(mwboost.container.ContainerBlob12* a, mwboost.container.ContainerBlob10* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    internal unsafe static void AssignPxFromPtr(mwboost.container.ContainerBlob13* a, StringElementPtr** p)
    {
        *(long*)a = *(long*)p;
    }

    internal unsafe static void DestroyStdVj(NativeLayouts.vj* a)
    {
        // Destroys through the td layout.
        Destroy((NativeLayouts.td*)a);
    }

    internal unsafe static mwboost.container.Support.SupportBlob3* AssignDtlYsFromPtr(mwboost.container.Support.SupportBlob3* a, StringElementPtr* v)
    {
        *(long*)a = (long)v;
        return a;
    }

    internal unsafe static mwboost.container.Support.SupportBlob4* AssignDtlYtFromPtr(mwboost.container.Support.SupportBlob4* a, ulong* v)
    {
        *(long*)a = (long)v;
        return a;
    }

    internal unsafe static mwboost.container.ContainerBlob10* AssignUhFromPtr(mwboost.container.ContainerBlob10* a, ulong* ptr)
    {
        *(long*)a = (long)ptr;
        return a;
    }

    internal unsafe static mwboost.container.ContainerBlob10* AdvanceUhPointer(mwboost.container.ContainerBlob10* a, long off)
    {
        *(long*)a += off * 8;
        return a;
    }

    [SpecialName]
    internal unsafe static mwboost.container.ContainerBlob10* CopyAssignUh(mwboost.container.ContainerBlob10* a, mwboost.container.ContainerBlob10* other)
    {
        *(long*)a = *(long*)other;
        return a;
    }

    internal unsafe static ulong** CastUhToPtrPtr(mwboost.container.ContainerBlob10* a)
    {
        // Reinterprets the slot as a pointer-to-pointer so the stored address can be read or
        // written in place.
        return (ulong**)a;
    }

    internal unsafe static NativeLayouts.pe* ConstructStdPe(NativeLayouts.pe* a, NativeLayouts.gv __param0, StringArrayVariant** __param1)
    {
        Construct((NativeLayouts.rl*)a, __param0, __param1);
        return a;
    }

    internal unsafe static NativeLayouts.pf* ConstructStdPf(NativeLayouts.pf* a, NativeLayouts.gv __param0, StringArrayVariant** __param1)
    {
        Construct((NativeLayouts.rk*)a, __param0, __param1);
        return a;
    }

    internal unsafe static void MoveKzBuffer(mwboost.container.kz* a, ulong* p, ulong* b)
    {
        // AsUlongPointer(b) is evaluated even when p is null.
        ulong* value = AsUlongPointer(b);
        if (p != null)
        {
            ulong* value2 = AsUlongPointer(value);
            *(long*)p = *(long*)value2;
        }
    }

    internal unsafe static StringElementPtr* ReturnStringPtrIdentity(StringElementPtr* i)
    {
        // Returns its argument unchanged.
        return i;
    }

    internal unsafe static void ReleaseLbStringPtrTagged(mwboost.move_detail.gf __unnamed000, mwboost.container.lb* __unnamed001, StringElementPtr* p)
    {
        // This tagged release ignores both the tag and the allocator.
        ulong num = (ulong)(*(long*)p);
        if (num != 0)
        {
            FreeBlock(num);
            *(long*)p = 0L;
        }
    }

    internal unsafe static void MoveLbStringPtr(mwboost.container.lb* a, StringElementPtr* p, StringElementPtr* b)
    {
        StringElementPtr* value = AsStringPtrPointer(b);
        if (p != null)
        {
            StringElementPtr* value2 = AsStringPtrPointer(value);
            *(long*)p = *(long*)value2;
            *(long*)value2 = 0L;
        }
    }

    internal unsafe static void* DestroyStringPtrWithFlags(StringElementPtr* a, uint A_0)
    {
        // First releases the handle's block, if it holds one.
        ulong num = (ulong)(*(long*)a);
        if (num != 0)
        {
            FreeBlock(num);
            *(long*)a = 0L;
        }
        if ((A_0 & 1u) != 0u)
        {
            // With bit 0 set, the handle's own 8 bytes are freed as well.
            delete(a, 8uL);
        }
        return a;
    }

    /// <summary>
    /// Takes no action on either argument.
    /// </summary>
    internal unsafe static void NoOpZeSet(mwboost.container.Support.ze* a, ulong* A_0)
    {
    }

    /// <summary>
    /// Takes no action.
    /// </summary>
    internal unsafe static void NoOpZeFinalize(mwboost.container.Support.ze* a)
    {
    }

    internal unsafe static mwboost.container.Support.ze* ReturnZe(mwboost.container.Support.ze* a, ulong* A_0, ulong* A_1, mwboost.container.kz* A_2)
    {
        // Returns a without recording any of the other arguments.
        return a;
    }

    internal unsafe static mwboost.container.ContainerBlob9* AssignXvFromPtr(mwboost.container.ContainerBlob9* a, ulong* ptr)
    {
        *(long*)a = (long)ptr;
        return a;
    }

    internal unsafe static NativeLayouts.pg* ConstructStdPg(NativeLayouts.pg* a, NativeLayouts.gv __param0, StringArrayVariant** __param1)
    {
        // Builds through rl, like the other pe, pg and pi constructors.
        Construct((NativeLayouts.rl*)a, __param0, __param1);
        return a;
    }

    internal unsafe static NativeLayouts.ph* ConstructStdPh(NativeLayouts.ph* a, NativeLayouts.gv __param0, StringArrayVariant** __param1)
    {
        // Builds through rk.
        Construct((NativeLayouts.rk*)a, __param0, __param1);
        return a;
    }

    internal unsafe static void MoveKzBufferTagged(mwboost.move_detail.gf __unnamed000, mwboost.container.kz* __unnamed001, ulong* p, ulong* a)
    {
        // When p is null nothing is read and nothing is written.
        if (p != null)
        {
            ulong* value = AsUlongPointer(a);
            *(long*)p = *(long*)value;
        }
    }

    internal unsafe static void MoveLbStringPtrTagged(mwboost.move_detail.gf __unnamed000, mwboost.container.lb* __unnamed001, StringElementPtr* p, StringElementPtr* a)
    {
        if (p != null)
        {
            // The source is resolved only after p has been checked for null. The source is then
            // zeroed so the handle keeps a single owner.
            StringElementPtr* value = AsStringPtrPointer(a);
            *(long*)p = *(long*)value;
            *(long*)value = 0L;
        }
    }

    internal unsafe static void InsertLbRange(mwboost.container.lb* a, StringElementPtr* pos, StringElementPtr* last, ulong n, mwboost.container.Support.gi insertion_proxy)
    {
        // When the insertion point equals the end, the n new handles are value-initialised
        // directly at the end. This check comes before the n == 0 test, so this path runs even for
        // zero elements.
        if ((void*)last == (void*)pos)
        {
            ValueInitialize(a, n, last);
            return;
        }
        // For a position inside the range, inserting nothing returns early.
        if (n == 0)
        {
            return;
        }
        // In every other case the middle-insertion routine places n value-initialised handles at
        // pos.
        InsertValueInitialized(a, pos, last, n, insertion_proxy);
    }

    [SpecialName]
    internal unsafe static NativeLayouts.md* CopyAssignStdMd(NativeLayouts.md* a, NativeLayouts.md* A_0)
    {
        // The md, xj, xk and xl assignments all copy through the xm layout.
        Assign((NativeLayouts.xm*)a, (NativeLayouts.xm*)A_0);
        return a;
    }

    [SpecialName]
    internal unsafe static NativeLayouts.xj* CopyAssignStdXj(NativeLayouts.xj* a, NativeLayouts.xj* A_0)
    {
        Assign((NativeLayouts.xm*)a, (NativeLayouts.xm*)A_0);
        return a;
    }

    [SpecialName]
    internal unsafe static NativeLayouts.xk* CopyAssignStdXk(NativeLayouts.xk* a, NativeLayouts.xk* A_0)
    {
        Assign((NativeLayouts.xm*)a, (NativeLayouts.xm*)A_0);
        return a;
    }

    [SpecialName]
    internal unsafe static NativeLayouts.xl* CopyAssignStdXl(NativeLayouts.xl* a, NativeLayouts.xl* A_0)
    {
        Assign((NativeLayouts.xm*)a, (NativeLayouts.xm*)A_0);
        return a;
    }

    [SpecialName]
    internal unsafe static foundation.core.util.bu.__l2.ScopeLock* CopyAssignUtilIx(foundation.core.util.bu.__l2.ScopeLock* a, foundation.core.util.bu.__l2.ScopeLock* A_0)
    {
        // Assignment goes through the iw layout at the same address.
        Assign((NativeLayouts.iw*)a, (NativeLayouts.iw*)A_0);
        return a;
    }

    internal unsafe static NativeLayouts.yo* FinalizeStdYo(NativeLayouts.yo* a)
    {
        // Destroys through vj, then returns the same address.
        Destroy((NativeLayouts.vj*)a);
        return a;
    }

    internal unsafe static NativeLayouts.pi* ConstructStdPi(NativeLayouts.pi* a, NativeLayouts.gv __param0, StringArrayVariant** __param1)
    {
        // Builds through rl.
        Construct((NativeLayouts.rl*)a, __param0, __param1);
        return a;
    }

    internal unsafe static NativeLayouts.pj* ConstructStdPj(NativeLayouts.pj* a, NativeLayouts.gv __param0, StringArrayVariant** __param1)
    {
        // Builds through rk.
        Construct((NativeLayouts.rk*)a, __param0, __param1);
        return a;
    }

    internal unsafe static ulong* DereferenceUlongPtrPtr(ulong** i)
    {
        // Loads the ulong address stored at i.
        return (ulong*)(*(long*)i);
    }

    internal unsafe static ulong* DereferenceUlongPtrPtrAlt(ulong** i)
    {
        // Identical to DereferenceUlongPtrPtr.
        return (ulong*)(*(long*)i);
    }

    internal unsafe static void FillLbRange(mwboost.container.Support.gi* b, mwboost.container.lb* a, StringElementPtr* p, ulong n)
    {
        // b is unused. n handles are value-initialised at p.
        ValueInitialize(a, n, p);
    }

    internal unsafe static void ReleaseSpCountedA(mwboost.detail.DetailBlob9* a)
    {
        // Destruction of both blob kinds goes through the shared sp_counted_base layout.
        Destroy((mwboost.detail.sp_counted_base*)a);
    }

    internal unsafe static void ReleaseSpCountedB(mwboost.detail.DetailBlob8* a)
    {
        Destroy((mwboost.detail.sp_counted_base*)a);
    }

    internal unsafe static NativeLayouts.pl* ConstructStdPl(NativeLayouts.pl* a, NativeLayouts.gv __param0, StringArrayVariant** __param1)
    {
        Construct((NativeLayouts.rl*)a, __param0, __param1);
        return a;
    }

    internal unsafe static NativeLayouts.pk* ConstructStdPk(NativeLayouts.pk* a, NativeLayouts.gv __param0, StringArrayVariant** __param1)
    {
        // Builds through rk.
        Construct((NativeLayouts.rk*)a, __param0, __param1);
        return a;
    }

    internal unsafe static ulong* ReturnUlongPtrIdentity(ulong* i)
    {
        // Returns its argument unchanged.
        return i;
    }

    internal unsafe static ulong* ReturnUlongPtrIdentityAlt(ulong* i)
    {
        return i;
    }

    internal unsafe static ulong* ReturnUlongPtrIdentityB(ulong* p)
    {
        // Returns its argument unchanged.
        return p;
    }

    internal unsafe static ulong* MinPointer(ulong* a, ulong* b)
    {
        // Compares the pointed-to values and returns one of the two pointers. Ties go to b: with
        // *a = 3 and *b = 3 the result is b, while with *a = 2 and *b = 5 it is a.
        return (*a >= *b) ? b : a;
    }

    internal unsafe static ulong* MaxPointer(ulong* a, ulong* b)
    {
        // Ties also go to b here. With *a = 7 and *b = 4 the result is a, and with equal values it
        // is b.
        return (*a <= *b) ? b : a;
    }
}

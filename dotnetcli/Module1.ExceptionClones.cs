/*
 * Copies, reads, releases and assigns native exception and message-id structures through unmanaged
 * pointers. Each exception type has a CloneException overload and a GetExceptionMessage overload.
 * CloneException allocates a 192-byte block, copy-constructs the source into it and returns the
 * copy as a clone_base pointer, freeing the block if the copy throws. GetExceptionMessage casts to
 * IException and forwards to GetExceptionWhat. The ReleaseResources and AssignFrom overloads cast
 * message-id structs to BaseMsgID for DestroyMessageId or AssignMessageId, and MakeDictionaryType
 * turns a key and value type into a closed Dictionary class; the methods keep no state of their
 * own.
 */
using System.Runtime.CompilerServices;

internal partial class Module1
{
    /// <summary>
    /// The cast to IException is unchecked, so the returned text is only as valid as
    /// GetExceptionWhat's reading of a MemoryBlock31 as an IException; this method neither copies
    /// nor frees the sbyte pointer it passes back.
    /// </summary>
    unsafe static internal sbyte* GetExceptionMessage(foundation.core.except.MemoryBlock31 *exception)
    {
        return GetExceptionWhat((foundation.core.except.IException*) exception);
    }
    /// <summary>
    /// The copy comes back as a clone_base pointer, so a caller that needs the MemoryBlock01 view
    /// must cast it back itself.
    /// </summary>
    unsafe static internal mwboost.exception_detail.clone_base* CloneException(foundation.core.except.MemoryBlock01 *source)
    {
        // retVal only holds the CopyConstruct result long enough to cast it to clone_base.
        foundation.core.except.MemoryBlock01* retVal;
        {
            // The allocation size is fixed at 192 bytes, and the same number is passed to delete
            // below, so the two must always change together.
            foundation.core.except.MemoryBlock01* data_ = (foundation.core.except.MemoryBlock01*) @new(192);
            // Only the copy runs inside try, so a throw from CopyConstruct frees the fresh block
            // before the exception leaves the method and no half-built copy escapes.
            try {
                // If @new returns null, no copy is attempted and the method returns null instead
                // of throwing, so callers must test the result before using it.
                if (null != data_) {
                    retVal = CopyConstruct(data_, source);
                    return (mwboost.exception_detail.clone_base*) retVal;
                }
                return (mwboost.exception_detail.clone_base*)null;
            } catch {
                // delete receives the same pointer and size that came from @new; after this the
                // block must not be read or passed on.
                delete(data_, 192);
                // A bare throw rethrows the exception from CopyConstruct unchanged, so the caller
                // sees the copy's own failure, not a new one.
                throw;
            }
        }
    }
    /// <summary>
    /// Which GetExceptionMessage runs is chosen by the static pointer type; passing a MemoryBlock01
    /// pointer selects this overload, which reads the message through the IException view.
    /// </summary>
    unsafe static internal sbyte* GetExceptionMessage(foundation.core.except.MemoryBlock01 *exception)
    {
        return GetExceptionWhat((foundation.core.except.IException*) exception);
    }
    /// <summary>
    /// The steps match the MemoryBlock01 clone: take 192 bytes, copy source into them, and return
    /// the result as clone_base, or null when allocation yields null.
    /// </summary>
    unsafe static internal mwboost.exception_detail.clone_base* CloneException(foundation.core.except.ParseError *source)
    {
        foundation.core.except.ParseError* retVal;
        {
            // The ParseError copy is built in place at data_, which is why the pointer must be
            // checked before CopyConstruct writes to it.
            foundation.core.except.ParseError* data_ = (foundation.core.except.ParseError*) @new(192);
            try {
                if (null != data_) {
                    retVal = CopyConstruct(data_, source);
                    return (mwboost.exception_detail.clone_base*) retVal;
                }
                // A null result here means allocation failed, not that source was null; source is
                // not inspected on this path.
                return (mwboost.exception_detail.clone_base*)null;
            } catch {
                // Freeing here keeps ownership simple: a successful call hands the block to the
                // caller, a failed one leaves nothing allocated.
                delete(data_, 192);
                throw;
            }
        }
    }
    /// <summary>
    /// The ParseError pointer is reinterpreted as IException and the message pointer from
    /// GetExceptionWhat is returned as is.
    /// </summary>
    unsafe static internal sbyte* GetExceptionMessage(foundation.core.except.ParseError *exception)
    {
        return GetExceptionWhat((foundation.core.except.IException*) exception);
    }
    /// <summary>
    /// Clones a MemoryBlock16 into a fresh 192-byte block; ownership of that block passes to the
    /// caller only on the successful return.
    /// </summary>
    unsafe static internal mwboost.exception_detail.clone_base* CloneException(foundation.core.except.MemoryBlock16 *source)
    {
        foundation.core.except.MemoryBlock16* retVal;
        {
            foundation.core.except.MemoryBlock16* data_ = (foundation.core.except.MemoryBlock16*) @new(192);
            try {
                if (null != data_) {
                    // CopyConstruct fills data_ from source and returns the constructed
                    // MemoryBlock16 pointer, which is then viewed as clone_base.
                    retVal = CopyConstruct(data_, source);
                    return (mwboost.exception_detail.clone_base*) retVal;
                }
                return (mwboost.exception_detail.clone_base*)null;
            } catch {
                // Cleanup runs only when CopyConstruct throws; the null path never reaches here,
                // because nothing was allocated to free.
                delete(data_, 192);
                throw;
            }
        }
    }
    /// <summary>
    /// The message text is borrowed from GetExceptionWhat and returned without copying, so its
    /// lifetime follows whatever that call returns.
    /// </summary>
    unsafe static internal sbyte* GetExceptionMessage(foundation.core.except.MemoryBlock16 *exception)
    {
        return GetExceptionWhat((foundation.core.except.IException*) exception);
    }
    unsafe static internal mwboost.exception_detail.clone_base* CloneException(foundation.core.except.MemoryBlock15 *source)
    {
        foundation.core.except.MemoryBlock15* retVal;
        {
            // 192 bytes is the block size used by every clone in this set of methods, whatever the
            // source type.
            foundation.core.except.MemoryBlock15* data_ = (foundation.core.except.MemoryBlock15*) @new(192);
            try {
                if (null != data_) {
                    retVal = CopyConstruct(data_, source);
                    return (mwboost.exception_detail.clone_base*) retVal;
                }
                return (mwboost.exception_detail.clone_base*)null;
            } catch {
                delete(data_, 192);
                throw;
            }
        }
    }
    /// <summary>
    /// The MemoryBlock15 overload differs from its siblings only in the pointer type it accepts
    /// before the IException cast.
    /// </summary>
    unsafe static internal sbyte* GetExceptionMessage(foundation.core.except.MemoryBlock15 *exception)
    {
        return GetExceptionWhat((foundation.core.except.IException*) exception);
    }
    /// <summary>
    /// For MemoryBlock05, a successful call returns the new block and a throwing CopyConstruct
    /// leaves the heap as it was before the call.
    /// </summary>
    unsafe static internal mwboost.exception_detail.clone_base* CloneException(foundation.core.except.MemoryBlock05 *source)
    {
        foundation.core.except.MemoryBlock05* retVal;
        {
            foundation.core.except.MemoryBlock05* data_ = (foundation.core.except.MemoryBlock05*) @new(192);
            try {
                if (null != data_) {
                    // The copy is constructed directly in the allocated storage; no temporary
                    // MemoryBlock05 is made here.
                    retVal = CopyConstruct(data_, source);
                    return (mwboost.exception_detail.clone_base*) retVal;
                }
                return (mwboost.exception_detail.clone_base*)null;
            } catch {
                // The size 192 given to delete matches the allocation above, as each clone here
                // needs.
                delete(data_, 192);
                throw;
            }
        }
    }
    /// <summary>
    /// No null check is made on exception, so the pointer reaches GetExceptionWhat as the caller
    /// passed it.
    /// </summary>
    unsafe static internal sbyte* GetExceptionMessage(foundation.core.except.MemoryBlock05 *exception)
    {
        return GetExceptionWhat((foundation.core.except.IException*) exception);
    }
    /// <summary>
    /// Clones a MemoryBlock11; callers get a clone_base pointer to a new block or null, and must
    /// release the block when done.
    /// </summary>
    unsafe static internal mwboost.exception_detail.clone_base* CloneException(foundation.core.except.MemoryBlock11 *source)
    {
        foundation.core.except.MemoryBlock11* retVal;
        {
            // data_ is declared inside the block so the catch handler below can reach it to free
            // the allocation.
            foundation.core.except.MemoryBlock11* data_ = (foundation.core.except.MemoryBlock11*) @new(192);
            try {
                if (null != data_) {
                    retVal = CopyConstruct(data_, source);
                    return (mwboost.exception_detail.clone_base*) retVal;
                }
                // A null result is returned as a typed null clone_base pointer, so callers compare
                // against null instead of catching an exception.
                return (mwboost.exception_detail.clone_base*)null;
            } catch {
                delete(data_, 192);
                throw;
            }
        }
    }
    /// <summary>
    /// The MemoryBlock11 overload forwards to GetExceptionWhat through the common IException view,
    /// as every GetExceptionMessage here does.
    /// </summary>
    unsafe static internal sbyte* GetExceptionMessage(foundation.core.except.MemoryBlock11 *exception)
    {
        return GetExceptionWhat((foundation.core.except.IException*) exception);
    }
    /// <summary>
    /// MemoryBlock14 follows the same clone steps: allocate, null test, copy inside try, free and
    /// rethrow on failure.
    /// </summary>
    unsafe static internal mwboost.exception_detail.clone_base* CloneException(foundation.core.except.MemoryBlock14 *source)
    {
        foundation.core.except.MemoryBlock14* retVal;
        {
            foundation.core.except.MemoryBlock14* data_ = (foundation.core.except.MemoryBlock14*) @new(192);
            try {
                if (null != data_) {
                    // Only when data_ is non-null does CopyConstruct run, which keeps it from
                    // writing through a null pointer.
                    retVal = CopyConstruct(data_, source);
                    return (mwboost.exception_detail.clone_base*) retVal;
                }
                return (mwboost.exception_detail.clone_base*)null;
            } catch {
                delete(data_, 192);
                throw;
            }
        }
    }
    /// <summary>
    /// The returned sbyte pointer is the message as GetExceptionWhat reports it for this
    /// MemoryBlock14.
    /// </summary>
    unsafe static internal sbyte* GetExceptionMessage(foundation.core.except.MemoryBlock14 *exception)
    {
        return GetExceptionWhat((foundation.core.except.IException*) exception);
    }
    unsafe static internal mwboost.exception_detail.clone_base* CloneException(foundation.core.except.MemoryBlock29 *source)
    {
        foundation.core.except.MemoryBlock29* retVal;
        {
            foundation.core.except.MemoryBlock29* data_ = (foundation.core.except.MemoryBlock29*) @new(192);
            try {
                if (null != data_) {
                    retVal = CopyConstruct(data_, source);
                    return (mwboost.exception_detail.clone_base*) retVal;
                }
                return (mwboost.exception_detail.clone_base*)null;
            } catch {
                // Without this delete, a failed copy would leave the 192 bytes allocated with no
                // pointer left to free them.
                delete(data_, 192);
                throw;
            }
        }
    }
    /// <summary>
    /// Reading the message does not change the MemoryBlock29; the pointer is only cast and passed
    /// on.
    /// </summary>
    unsafe static internal sbyte* GetExceptionMessage(foundation.core.except.MemoryBlock29 *exception)
    {
        return GetExceptionWhat((foundation.core.except.IException*) exception);
    }
    /// <summary>
    /// MemoryBlock32 clone: a 192-byte block is filled by CopyConstruct and returned as clone_base.
    /// </summary>
    unsafe static internal mwboost.exception_detail.clone_base* CloneException(foundation.core.except.MemoryBlock32 *source)
    {
        foundation.core.except.MemoryBlock32* retVal;
        {
            foundation.core.except.MemoryBlock32* data_ = (foundation.core.except.MemoryBlock32*) @new(192);
            try {
                if (null != data_) {
                    // The assignment to retVal is the point after which the copy is complete and
                    // safe to hand out.
                    retVal = CopyConstruct(data_, source);
                    return (mwboost.exception_detail.clone_base*) retVal;
                }
                return (mwboost.exception_detail.clone_base*)null;
            } catch {
                delete(data_, 192);
                throw;
            }
        }
    }
    /// <summary>
    /// The unchecked IException cast is the only step before GetExceptionWhat runs.
    /// </summary>
    unsafe static internal sbyte* GetExceptionMessage(foundation.core.except.MemoryBlock32 *exception)
    {
        return GetExceptionWhat((foundation.core.except.IException*) exception);
    }
    /// <summary>
    /// For MemoryBlock30 the clone takes the same path as its siblings, with the caller taking
    /// ownership of the returned block.
    /// </summary>
    unsafe static internal mwboost.exception_detail.clone_base* CloneException(foundation.core.except.MemoryBlock30 *source)
    {
        foundation.core.except.MemoryBlock30* retVal;
        {
            foundation.core.except.MemoryBlock30* data_ = (foundation.core.except.MemoryBlock30*) @new(192);
            try {
                if (null != data_) {
                    retVal = CopyConstruct(data_, source);
                    return (mwboost.exception_detail.clone_base*) retVal;
                }
                // Reached only when @new yields null; source is not read on this path.
                return (mwboost.exception_detail.clone_base*)null;
            } catch {
                delete(data_, 192);
                throw;
            }
        }
    }
    /// <summary>
    /// Returns the message pointer for a MemoryBlock30 through the IException view.
    /// </summary>
    unsafe static internal sbyte* GetExceptionMessage(foundation.core.except.MemoryBlock30 *exception)
    {
        return GetExceptionWhat((foundation.core.except.IException*) exception);
    }
    /// <summary>
    /// Clones a PermissionError into fresh 192-byte storage; callers receive it through the
    /// clone_base view.
    /// </summary>
    unsafe static internal mwboost.exception_detail.clone_base* CloneException(foundation.core.except.PermissionError *source)
    {
        foundation.core.except.PermissionError* retVal;
        {
            foundation.core.except.PermissionError* data_ = (foundation.core.except.PermissionError*) @new(192);
            try {
                if (null != data_) {
                    retVal = CopyConstruct(data_, source);
                    return (mwboost.exception_detail.clone_base*) retVal;
                }
                return (mwboost.exception_detail.clone_base*)null;
            } catch {
                // Freeing before the rethrow means a PermissionError copy that failed partway is
                // never handed out.
                delete(data_, 192);
                throw;
            }
        }
    }
    /// <summary>
    /// The PermissionError pointer is passed on as IException; its message comes from
    /// GetExceptionWhat alone.
    /// </summary>
    unsafe static internal sbyte* GetExceptionMessage(foundation.core.except.PermissionError *exception)
    {
        return GetExceptionWhat((foundation.core.except.IException*) exception);
    }
    /// <summary>
    /// Returns _Where unchanged, ignoring size and tag, so the caller must already own at least
    /// size bytes there; for example, PlacementNew(16, p, t) returns p.
    /// </summary>
    unsafe static internal void* PlacementNew(ulong size, void* _Where, az.__clr_placement_new_t tag)
    {
        return _Where;
    }
    /// <summary>
    /// SpecialName comes from System.Runtime.CompilerServices, the namespace imported at the top.
    /// </summary>
    [SpecialName()]
    unsafe static internal mlutil.contextmgr.McrID* CopyIdFrom(mlutil.contextmgr.McrID *target, mlutil.contextmgr.McrID *source)
    {
        *target = *source;
        // *target = *source copies the whole McrID value in one struct assignment; returning
        // target lets the call be used as a value, such as an argument to another call.
        return target;
    }
    /// <summary>
    /// The body is empty, so a call leaves classInfo, cosi and data untouched and returns at once.
    /// </summary>
    unsafe static internal void OnInterfaceVisited(dotnetcli.NETInterfaceClassInfo *classInfo, mcos.COSInterface *cosi, void *data)
    {
    }
    /// <summary>
    /// Releases the id through DestroyMessageId; the cast to BaseMsgID is unchecked, so only
    /// structs that DestroyMessageId can treat as BaseMsgID belong in these overloads.
    /// </summary>
    unsafe static internal void ReleaseResources(MATLAB.NET.UnsupportedDotNetInterfaceImpl *id)
    {
        DestroyMessageId((resource_core.BaseMsgID*) id);
    }
    /// <summary>
    /// The overload is picked by the static pointer type; every ReleaseResources here ends in the
    /// same DestroyMessageId call.
    /// </summary>
    unsafe static internal void ReleaseResources(MATLAB.NET.UnsupportedNonHandleInterfaceImplClass *id)
    {
        DestroyMessageId((resource_core.BaseMsgID*) id);
    }
    /// <summary>
    /// What releasing does is decided by DestroyMessageId; this method only supplies the BaseMsgID
    /// view.
    /// </summary>
    unsafe static internal void ReleaseResources(MATLAB.NET.UnsupportedCOMInterfaceImpl *id)
    {
        DestroyMessageId((resource_core.BaseMsgID*) id);
    }
    /// <summary>
    /// Same forward to DestroyMessageId, for the UnsupportedInterfaceIndexers id.
    /// </summary>
    unsafe static internal void ReleaseResources(MATLAB.NET.UnsupportedInterfaceIndexers *id)
    {
        DestroyMessageId((resource_core.BaseMsgID*) id);
    }
    /// <summary>
    /// Casts the UnsupportedInterfaceProperties id to BaseMsgID and releases it.
    /// </summary>
    unsafe static internal void ReleaseResources(MATLAB.NET.UnsupportedInterfaceProperties *id)
    {
        DestroyMessageId((resource_core.BaseMsgID*) id);
    }
    /// <summary>
    /// Release of the UnsupportedInterfaceEvents id goes through the common BaseMsgID view.
    /// </summary>
    unsafe static internal void ReleaseResources(MATLAB.NET.UnsupportedInterfaceEvents *id)
    {
        DestroyMessageId((resource_core.BaseMsgID*) id);
    }
    /// <summary>
    /// Forwards the UnsupportedGenericInterfaceImpl id to DestroyMessageId.
    /// </summary>
    unsafe static internal void ReleaseResources(MATLAB.NET.UnsupportedGenericInterfaceImpl *id)
    {
        DestroyMessageId((resource_core.BaseMsgID*) id);
    }
    /// <summary>
    /// Forwards the UnsupportedGenericInterfaceMethods id to DestroyMessageId, like the other
    /// release overloads.
    /// </summary>
    unsafe static internal void ReleaseResources(MATLAB.NET.UnsupportedGenericInterfaceMethods *id)
    {
        DestroyMessageId((resource_core.BaseMsgID*) id);
    }
    [SpecialName()]
    unsafe static internal MATLAB.NET.UnsupportedDotNetInterfaceImpl* AssignFrom(MATLAB.NET.UnsupportedDotNetInterfaceImpl *target, MATLAB.NET.UnsupportedDotNetInterfaceImpl *source)
    {
        // Both pointers are viewed as BaseMsgID, and AssignMessageId decides how source's id is
        // copied into target, including the case where both are the same pointer.
        AssignMessageId((resource_core.BaseMsgID*) target, (resource_core.BaseMsgID*) source);
        // Returning target lets the call be used as a value, for example nested as the source of
        // another AssignFrom.
        return target;
    }
    [SpecialName()]
    unsafe static internal MATLAB.NET.UnsupportedNonHandleInterfaceImplClass* AssignFrom(MATLAB.NET.UnsupportedNonHandleInterfaceImplClass *target, MATLAB.NET.UnsupportedNonHandleInterfaceImplClass *source)
    {
        // The same assignment for UnsupportedNonHandleInterfaceImplClass ids; argument order
        // matters, target first and source second.
        AssignMessageId((resource_core.BaseMsgID*) target, (resource_core.BaseMsgID*) source);
        return target;
    }
    [SpecialName()]
    unsafe static internal MATLAB.NET.UnsupportedCOMInterfaceImpl* AssignFrom(MATLAB.NET.UnsupportedCOMInterfaceImpl *target, MATLAB.NET.UnsupportedCOMInterfaceImpl *source)
    {
        // Assigns source's message id into target for UnsupportedCOMInterfaceImpl through the
        // shared helper.
        AssignMessageId((resource_core.BaseMsgID*) target, (resource_core.BaseMsgID*) source);
        return target;
    }
    [SpecialName()]
    unsafe static internal MATLAB.NET.UnsupportedInterfaceIndexers* AssignFrom(MATLAB.NET.UnsupportedInterfaceIndexers *target, MATLAB.NET.UnsupportedInterfaceIndexers *source)
    {
        // Target and source must both point to UnsupportedInterfaceIndexers; the casts themselves
        // check nothing.
        AssignMessageId((resource_core.BaseMsgID*) target, (resource_core.BaseMsgID*) source);
        return target;
    }
    [SpecialName()]
    unsafe static internal MATLAB.NET.UnsupportedInterfaceProperties* AssignFrom(MATLAB.NET.UnsupportedInterfaceProperties *target, MATLAB.NET.UnsupportedInterfaceProperties *source)
    {
        // Copies the UnsupportedInterfaceProperties id from source into target via
        // AssignMessageId.
        AssignMessageId((resource_core.BaseMsgID*) target, (resource_core.BaseMsgID*) source);
        return target;
    }
    [SpecialName()]
    unsafe static internal MATLAB.NET.UnsupportedInterfaceEvents* AssignFrom(MATLAB.NET.UnsupportedInterfaceEvents *target, MATLAB.NET.UnsupportedInterfaceEvents *source)
    {
        // AssignMessageId does the work for UnsupportedInterfaceEvents; this overload only fixes
        // the types.
        AssignMessageId((resource_core.BaseMsgID*) target, (resource_core.BaseMsgID*) source);
        return target;
    }
    [SpecialName()]
    unsafe static internal MATLAB.NET.UnsupportedGenericInterfaceImpl* AssignFrom(MATLAB.NET.UnsupportedGenericInterfaceImpl *target, MATLAB.NET.UnsupportedGenericInterfaceImpl *source)
    {
        // Assignment for UnsupportedGenericInterfaceImpl ids, returning target after the copy.
        AssignMessageId((resource_core.BaseMsgID*) target, (resource_core.BaseMsgID*) source);
        return target;
    }
    [SpecialName()]
    unsafe static internal MATLAB.NET.UnsupportedGenericInterfaceMethods* AssignFrom(MATLAB.NET.UnsupportedGenericInterfaceMethods *target, MATLAB.NET.UnsupportedGenericInterfaceMethods *source)
    {
        // Assignment for UnsupportedGenericInterfaceMethods ids, the last of this group.
        AssignMessageId((resource_core.BaseMsgID*) target, (resource_core.BaseMsgID*) source);
        return target;
    }
    /// <summary>
    /// Clones a MemoryBlock13 with the fixed 192-byte block; a null result means the allocation
    /// gave null.
    /// </summary>
    unsafe static internal mwboost.exception_detail.clone_base* CloneException(foundation.core.except.MemoryBlock13 *source)
    {
        foundation.core.except.MemoryBlock13* retVal;
        {
            foundation.core.except.MemoryBlock13* data_ = (foundation.core.except.MemoryBlock13*) @new(192);
            try {
                if (null != data_) {
                    retVal = CopyConstruct(data_, source);
                    return (mwboost.exception_detail.clone_base*) retVal;
                }
                return (mwboost.exception_detail.clone_base*)null;
            } catch {
                delete(data_, 192);
                // Rethrowing after the delete keeps the copy's original failure visible to the
                // caller.
                throw;
            }
        }
    }
    /// <summary>
    /// Returns the message for a MemoryBlock13 through GetExceptionWhat.
    /// </summary>
    unsafe static internal sbyte* GetExceptionMessage(foundation.core.except.MemoryBlock13 *exception)
    {
        return GetExceptionWhat((foundation.core.except.IException*) exception);
    }
    /// <summary>
    /// MemoryBlock12 clone: the new block belongs to the caller on success and is freed here on
    /// failure.
    /// </summary>
    unsafe static internal mwboost.exception_detail.clone_base* CloneException(foundation.core.except.MemoryBlock12 *source)
    {
        foundation.core.except.MemoryBlock12* retVal;
        {
            foundation.core.except.MemoryBlock12* data_ = (foundation.core.except.MemoryBlock12*) @new(192);
            try {
                if (null != data_) {
                    retVal = CopyConstruct(data_, source);
                    return (mwboost.exception_detail.clone_base*) retVal;
                }
                return (mwboost.exception_detail.clone_base*)null;
            } catch {
                // Allocation and release both use 192 bytes, as they must.
                delete(data_, 192);
                throw;
            }
        }
    }
    /// <summary>
    /// Reads the MemoryBlock12 message through the IException cast.
    /// </summary>
    unsafe static internal sbyte* GetExceptionMessage(foundation.core.except.MemoryBlock12 *exception)
    {
        return GetExceptionWhat((foundation.core.except.IException*) exception);
    }
    /// <summary>
    /// Same clone path for MemoryBlock18, returned as clone_base.
    /// </summary>
    unsafe static internal mwboost.exception_detail.clone_base* CloneException(foundation.core.except.MemoryBlock18 *source)
    {
        foundation.core.except.MemoryBlock18* retVal;
        {
            foundation.core.except.MemoryBlock18* data_ = (foundation.core.except.MemoryBlock18*) @new(192);
            try {
                if (null != data_) {
                    // CopyConstruct builds the MemoryBlock18 copy in place at data_.
                    retVal = CopyConstruct(data_, source);
                    return (mwboost.exception_detail.clone_base*) retVal;
                }
                return (mwboost.exception_detail.clone_base*)null;
            } catch {
                delete(data_, 192);
                throw;
            }
        }
    }
    /// <summary>
    /// Message pointer for a MemoryBlock18, passed back without copying.
    /// </summary>
    unsafe static internal sbyte* GetExceptionMessage(foundation.core.except.MemoryBlock18 *exception)
    {
        return GetExceptionWhat((foundation.core.except.IException*) exception);
    }
    /// <summary>
    /// Clones a MemoryBlock20; three outcomes: a copy, null, or the rethrown copy failure.
    /// </summary>
    unsafe static internal mwboost.exception_detail.clone_base* CloneException(foundation.core.except.MemoryBlock20 *source)
    {
        foundation.core.except.MemoryBlock20* retVal;
        {
            foundation.core.except.MemoryBlock20* data_ = (foundation.core.except.MemoryBlock20*) @new(192);
            try {
                if (null != data_) {
                    retVal = CopyConstruct(data_, source);
                    return (mwboost.exception_detail.clone_base*) retVal;
                }
                return (mwboost.exception_detail.clone_base*)null;
            } catch {
                // Frees the MemoryBlock20 storage only on the exception path.
                delete(data_, 192);
                throw;
            }
        }
    }
    /// <summary>
    /// Forwards a MemoryBlock20 to GetExceptionWhat as IException.
    /// </summary>
    unsafe static internal sbyte* GetExceptionMessage(foundation.core.except.MemoryBlock20 *exception)
    {
        return GetExceptionWhat((foundation.core.except.IException*) exception);
    }
    /// <summary>
    /// MemoryBlock19 clone using the shared 192-byte size.
    /// </summary>
    unsafe static internal mwboost.exception_detail.clone_base* CloneException(foundation.core.except.MemoryBlock19 *source)
    {
        foundation.core.except.MemoryBlock19* retVal;
        {
            foundation.core.except.MemoryBlock19* data_ = (foundation.core.except.MemoryBlock19*) @new(192);
            try {
                if (null != data_) {
                    retVal = CopyConstruct(data_, source);
                    return (mwboost.exception_detail.clone_base*) retVal;
                }
                // Null here reports a failed allocation to the caller without an exception.
                return (mwboost.exception_detail.clone_base*)null;
            } catch {
                delete(data_, 192);
                throw;
            }
        }
    }
    /// <summary>
    /// The MemoryBlock19 message comes straight from GetExceptionWhat.
    /// </summary>
    unsafe static internal sbyte* GetExceptionMessage(foundation.core.except.MemoryBlock19 *exception)
    {
        return GetExceptionWhat((foundation.core.except.IException*) exception);
    }
    /// <summary>
    /// Clones a MemoryBlock07 into new storage that the caller must release.
    /// </summary>
    unsafe static internal mwboost.exception_detail.clone_base* CloneException(foundation.core.except.MemoryBlock07 *source)
    {
        foundation.core.except.MemoryBlock07* retVal;
        {
            foundation.core.except.MemoryBlock07* data_ = (foundation.core.except.MemoryBlock07*) @new(192);
            try {
                if (null != data_) {
                    retVal = CopyConstruct(data_, source);
                    return (mwboost.exception_detail.clone_base*) retVal;
                }
                return (mwboost.exception_detail.clone_base*)null;
            } catch {
                // The delete undoes the allocation if the MemoryBlock07 copy throws.
                delete(data_, 192);
                throw;
            }
        }
    }
    /// <summary>
    /// Unchecked cast of the MemoryBlock07 pointer to IException before reading its message.
    /// </summary>
    unsafe static internal sbyte* GetExceptionMessage(foundation.core.except.MemoryBlock07 *exception)
    {
        return GetExceptionWhat((foundation.core.except.IException*) exception);
    }
    /// <summary>
    /// MemoryBlock21 clone, returned as clone_base or null.
    /// </summary>
    unsafe static internal mwboost.exception_detail.clone_base* CloneException(foundation.core.except.MemoryBlock21 *source)
    {
        foundation.core.except.MemoryBlock21* retVal;
        {
            foundation.core.except.MemoryBlock21* data_ = (foundation.core.except.MemoryBlock21*) @new(192);
            try {
                if (null != data_) {
                    // The copy result, not data_ itself, is what is cast and returned, though both
                    // refer to the same block.
                    retVal = CopyConstruct(data_, source);
                    return (mwboost.exception_detail.clone_base*) retVal;
                }
                return (mwboost.exception_detail.clone_base*)null;
            } catch {
                delete(data_, 192);
                throw;
            }
        }
    }
    /// <summary>
    /// Message of a MemoryBlock21 through the common IException view.
    /// </summary>
    unsafe static internal sbyte* GetExceptionMessage(foundation.core.except.MemoryBlock21 *exception)
    {
        return GetExceptionWhat((foundation.core.except.IException*) exception);
    }
    /// <summary>
    /// Clones a MemoryBlock09 with the same allocate, copy and cleanup order.
    /// </summary>
    unsafe static internal mwboost.exception_detail.clone_base* CloneException(foundation.core.except.MemoryBlock09 *source)
    {
        foundation.core.except.MemoryBlock09* retVal;
        {
            foundation.core.except.MemoryBlock09* data_ = (foundation.core.except.MemoryBlock09*) @new(192);
            try {
                if (null != data_) {
                    retVal = CopyConstruct(data_, source);
                    return (mwboost.exception_detail.clone_base*) retVal;
                }
                return (mwboost.exception_detail.clone_base*)null;
            } catch {
                // Cleanup keeps a failed MemoryBlock09 copy from leaking its 192 bytes.
                delete(data_, 192);
                throw;
            }
        }
    }
    /// <summary>
    /// Forwards the MemoryBlock09 pointer to GetExceptionWhat.
    /// </summary>
    unsafe static internal sbyte* GetExceptionMessage(foundation.core.except.MemoryBlock09 *exception)
    {
        return GetExceptionWhat((foundation.core.except.IException*) exception);
    }
    /// <summary>
    /// Returns _Where as given; size and tag play no part in the result.
    /// </summary>
    unsafe static internal void* PlacementNew(ulong size, void* _Where, z.__clr_placement_new_t tag)
    {
        return _Where;
    }
    /// <summary>
    /// Returns _Where as given, like the other PlacementNew overloads; only the tag type differs.
    /// </summary>
    unsafe static internal void* PlacementNew(ulong size, void* _Where, ai.__clr_placement_new_t tag)
    {
        return _Where;
    }
    /// <summary>
    /// Releases the key_InvokeGenericMethod id through DestroyMessageId.
    /// </summary>
    unsafe static internal void ReleaseResources(component_MATLAB.component_NET.catalog_CLRException.key_InvokeGenericMethod *id)
    {
        DestroyMessageId((resource_core.BaseMsgID*) id);
    }
    /// <summary>
    /// Releases the NoGenericMethod id through the BaseMsgID cast.
    /// </summary>
    unsafe static internal void ReleaseResources(MATLAB.NET.NoGenericMethod *id)
    {
        DestroyMessageId((resource_core.BaseMsgID*) id);
    }
    /// <summary>
    /// Releases the NoMatchingGenericMethod id the same way.
    /// </summary>
    unsafe static internal void ReleaseResources(MATLAB.NET.NoMatchingGenericMethod *id)
    {
        DestroyMessageId((resource_core.BaseMsgID*) id);
    }
    /// <summary>
    /// The key_NonStatic id goes to DestroyMessageId as BaseMsgID.
    /// </summary>
    unsafe static internal void ReleaseResources(component_MATLAB.component_NET.catalog_InvokeGenericMethod.key_NonStatic *id)
    {
        DestroyMessageId((resource_core.BaseMsgID*) id);
    }
    /// <summary>
    /// The key_Static id goes to DestroyMessageId as BaseMsgID.
    /// </summary>
    unsafe static internal void ReleaseResources(component_MATLAB.component_NET.catalog_InvokeGenericMethod.key_Static *id)
    {
        DestroyMessageId((resource_core.BaseMsgID*) id);
    }
    /// <summary>
    /// Releases the INVALIDOBJECT id through the shared helper.
    /// </summary>
    unsafe static internal void ReleaseResources(MATLAB.NET.INVALIDOBJECT *id)
    {
        DestroyMessageId((resource_core.BaseMsgID*) id);
    }
    /// <summary>
    /// Releases the invokeStaticGenericMethod id through the shared helper.
    /// </summary>
    unsafe static internal void ReleaseResources(MATLAB.NET.invokeStaticGenericMethod *id)
    {
        DestroyMessageId((resource_core.BaseMsgID*) id);
    }
    /// <summary>
    /// Releases the InvalidClassName id, the last of this group.
    /// </summary>
    unsafe static internal void ReleaseResources(MATLAB.NET.InvalidClassName *id)
    {
        DestroyMessageId((resource_core.BaseMsgID*) id);
    }
    /// <summary>
    /// Clones a MemoryError; the copy is built in a new 192-byte block, so this path still
    /// allocates.
    /// </summary>
    unsafe static internal mwboost.exception_detail.clone_base* CloneException(foundation.core.except.MemoryError *source)
    {
        foundation.core.except.MemoryError* retVal;
        {
            foundation.core.except.MemoryError* data_ = (foundation.core.except.MemoryError*) @new(192);
            try {
                if (null != data_) {
                    retVal = CopyConstruct(data_, source);
                    return (mwboost.exception_detail.clone_base*) retVal;
                }
                return (mwboost.exception_detail.clone_base*)null;
            } catch {
                delete(data_, 192);
                // The original exception from CopyConstruct is rethrown once the block is freed.
                throw;
            }
        }
    }
    /// <summary>
    /// Message of a MemoryError read through IException.
    /// </summary>
    unsafe static internal sbyte* GetExceptionMessage(foundation.core.except.MemoryError *exception)
    {
        return GetExceptionWhat((foundation.core.except.IException*) exception);
    }
    /// <summary>
    /// MemoryBlock24 clone with the usual null and failure handling.
    /// </summary>
    unsafe static internal mwboost.exception_detail.clone_base* CloneException(foundation.core.except.MemoryBlock24 *source)
    {
        foundation.core.except.MemoryBlock24* retVal;
        {
            foundation.core.except.MemoryBlock24* data_ = (foundation.core.except.MemoryBlock24*) @new(192);
            try {
                if (null != data_) {
                    retVal = CopyConstruct(data_, source);
                    return (mwboost.exception_detail.clone_base*) retVal;
                }
                return (mwboost.exception_detail.clone_base*)null;
            } catch {
                // Frees the MemoryBlock24 block on a failed copy.
                delete(data_, 192);
                throw;
            }
        }
    }
    /// <summary>
    /// Forwards a MemoryBlock24 for its message.
    /// </summary>
    unsafe static internal sbyte* GetExceptionMessage(foundation.core.except.MemoryBlock24 *exception)
    {
        return GetExceptionWhat((foundation.core.except.IException*) exception);
    }
    /// <summary>
    /// MemoryBlock66 clone into caller-owned storage.
    /// </summary>
    unsafe static internal mwboost.exception_detail.clone_base* CloneException(foundation.core.except.MemoryBlock66 *source)
    {
        foundation.core.except.MemoryBlock66* retVal;
        {
            foundation.core.except.MemoryBlock66* data_ = (foundation.core.except.MemoryBlock66*) @new(192);
            try {
                if (null != data_) {
                    retVal = CopyConstruct(data_, source);
                    return (mwboost.exception_detail.clone_base*) retVal;
                }
                return (mwboost.exception_detail.clone_base*)null;
            } catch {
                // The catch frees the block before the exception leaves the method.
                delete(data_, 192);
                throw;
            }
        }
    }
    /// <summary>
    /// Message for a MemoryBlock66 through the IException view.
    /// </summary>
    unsafe static internal sbyte* GetExceptionMessage(foundation.core.except.MemoryBlock66 *exception)
    {
        return GetExceptionWhat((foundation.core.except.IException*) exception);
    }
    /// <summary>
    /// Clones a MemoryBlock65; the result is null only when allocation gives null.
    /// </summary>
    unsafe static internal mwboost.exception_detail.clone_base* CloneException(foundation.core.except.MemoryBlock65 *source)
    {
        foundation.core.except.MemoryBlock65* retVal;
        {
            foundation.core.except.MemoryBlock65* data_ = (foundation.core.except.MemoryBlock65*) @new(192);
            try {
                if (null != data_) {
                    retVal = CopyConstruct(data_, source);
                    return (mwboost.exception_detail.clone_base*) retVal;
                }
                return (mwboost.exception_detail.clone_base*)null;
            } catch {
                delete(data_, 192);
                throw;
            }
        }
    }
    /// <summary>
    /// The MemoryBlock65 message is returned as GetExceptionWhat gives it.
    /// </summary>
    unsafe static internal sbyte* GetExceptionMessage(foundation.core.except.MemoryBlock65 *exception)
    {
        return GetExceptionWhat((foundation.core.except.IException*) exception);
    }
    /// <summary>
    /// Clones a SchemaError into a new block viewed as clone_base.
    /// </summary>
    unsafe static internal mwboost.exception_detail.clone_base* CloneException(foundation.core.except.SchemaError *source)
    {
        foundation.core.except.SchemaError* retVal;
        {
            foundation.core.except.SchemaError* data_ = (foundation.core.except.SchemaError*) @new(192);
            try {
                if (null != data_) {
                    retVal = CopyConstruct(data_, source);
                    return (mwboost.exception_detail.clone_base*) retVal;
                }
                return (mwboost.exception_detail.clone_base*)null;
            } catch {
                // A throwing SchemaError copy frees its block here.
                delete(data_, 192);
                throw;
            }
        }
    }
    /// <summary>
    /// Reads the SchemaError message through the common cast.
    /// </summary>
    unsafe static internal sbyte* GetExceptionMessage(foundation.core.except.SchemaError *exception)
    {
        return GetExceptionWhat((foundation.core.except.IException*) exception);
    }
    /// <summary>
    /// FormatError clone following the shared allocate and copy steps.
    /// </summary>
    unsafe static internal mwboost.exception_detail.clone_base* CloneException(foundation.core.except.FormatError *source)
    {
        foundation.core.except.FormatError* retVal;
        {
            foundation.core.except.FormatError* data_ = (foundation.core.except.FormatError*) @new(192);
            try {
                if (null != data_) {
                    retVal = CopyConstruct(data_, source);
                    return (mwboost.exception_detail.clone_base*) retVal;
                }
                return (mwboost.exception_detail.clone_base*)null;
            } catch {
                // Cleanup for a failed FormatError copy, with the matching 192-byte size.
                delete(data_, 192);
                throw;
            }
        }
    }
    /// <summary>
    /// Returns the FormatError message pointer.
    /// </summary>
    unsafe static internal sbyte* GetExceptionMessage(foundation.core.except.FormatError *exception)
    {
        return GetExceptionWhat((foundation.core.except.IException*) exception);
    }
    /// <summary>
    /// MemoryBlock60 clone; the caller owns the returned block.
    /// </summary>
    unsafe static internal mwboost.exception_detail.clone_base* CloneException(foundation.core.except.MemoryBlock60 *source)
    {
        foundation.core.except.MemoryBlock60* retVal;
        {
            foundation.core.except.MemoryBlock60* data_ = (foundation.core.except.MemoryBlock60*) @new(192);
            try {
                if (null != data_) {
                    retVal = CopyConstruct(data_, source);
                    return (mwboost.exception_detail.clone_base*) retVal;
                }
                return (mwboost.exception_detail.clone_base*)null;
            } catch {
                delete(data_, 192);
                throw;
            }
        }
    }
    /// <summary>
    /// Message of a MemoryBlock60 via GetExceptionWhat.
    /// </summary>
    unsafe static internal sbyte* GetExceptionMessage(foundation.core.except.MemoryBlock60 *exception)
    {
        return GetExceptionWhat((foundation.core.except.IException*) exception);
    }
    /// <summary>
    /// Clones a ConversionError the same way as the other exception types.
    /// </summary>
    unsafe static internal mwboost.exception_detail.clone_base* CloneException(foundation.core.except.ConversionError *source)
    {
        foundation.core.except.ConversionError* retVal;
        {
            foundation.core.except.ConversionError* data_ = (foundation.core.except.ConversionError*) @new(192);
            try {
                if (null != data_) {
                    retVal = CopyConstruct(data_, source);
                    return (mwboost.exception_detail.clone_base*) retVal;
                }
                return (mwboost.exception_detail.clone_base*)null;
            } catch {
                // Frees the ConversionError storage when the copy throws.
                delete(data_, 192);
                throw;
            }
        }
    }
    /// <summary>
    /// Forwards the ConversionError pointer for its message.
    /// </summary>
    unsafe static internal sbyte* GetExceptionMessage(foundation.core.except.ConversionError *exception)
    {
        return GetExceptionWhat((foundation.core.except.IException*) exception);
    }
    /// <summary>
    /// Returns _Where unchanged for this tag type.
    /// </summary>
    unsafe static internal void* PlacementNew(ulong size, void* _Where, ae.__clr_placement_new_t tag)
    {
        return _Where;
    }
    /// <summary>
    /// Releases the key_UndefinedConversion id through DestroyMessageId.
    /// </summary>
    unsafe static internal void ReleaseResources(component_MATLAB.component_NET.catalog_NetConversion.key_UndefinedConversion *id)
    {
        DestroyMessageId((resource_core.BaseMsgID*) id);
    }
    /// <summary>
    /// Releases the key_NonRectJaggedArray id through DestroyMessageId.
    /// </summary>
    unsafe static internal void ReleaseResources(component_MATLAB.component_NET.catalog_NetConversion.key_NonRectJaggedArray *id)
    {
        DestroyMessageId((resource_core.BaseMsgID*) id);
    }
    /// <summary>
    /// MemoryBlock83 clone into 192 bytes, returned as clone_base.
    /// </summary>
    unsafe static internal mwboost.exception_detail.clone_base* CloneException(foundation.core.except.MemoryBlock83 *source)
    {
        foundation.core.except.MemoryBlock83* retVal;
        {
            foundation.core.except.MemoryBlock83* data_ = (foundation.core.except.MemoryBlock83*) @new(192);
            try {
                if (null != data_) {
                    retVal = CopyConstruct(data_, source);
                    return (mwboost.exception_detail.clone_base*) retVal;
                }
                return (mwboost.exception_detail.clone_base*)null;
            } catch {
                delete(data_, 192);
                throw;
            }
        }
    }
    /// <summary>
    /// Message for a MemoryBlock83.
    /// </summary>
    unsafe static internal sbyte* GetExceptionMessage(foundation.core.except.MemoryBlock83 *exception)
    {
        return GetExceptionWhat((foundation.core.except.IException*) exception);
    }
    /// <summary>
    /// MemoryBlock90 clone with the same cleanup on failure.
    /// </summary>
    unsafe static internal mwboost.exception_detail.clone_base* CloneException(foundation.core.except.MemoryBlock90 *source)
    {
        foundation.core.except.MemoryBlock90* retVal;
        {
            foundation.core.except.MemoryBlock90* data_ = (foundation.core.except.MemoryBlock90*) @new(192);
            try {
                if (null != data_) {
                    retVal = CopyConstruct(data_, source);
                    return (mwboost.exception_detail.clone_base*) retVal;
                }
                return (mwboost.exception_detail.clone_base*)null;
            } catch {
                delete(data_, 192);
                throw;
            }
        }
    }
    /// <summary>
    /// Message for a MemoryBlock90.
    /// </summary>
    unsafe static internal sbyte* GetExceptionMessage(foundation.core.except.MemoryBlock90 *exception)
    {
        return GetExceptionWhat((foundation.core.except.IException*) exception);
    }
    /// <summary>
    /// Returns _Where unchanged for this tag type.
    /// </summary>
    unsafe static internal void* PlacementNew(ulong size, void* _Where, ba.__clr_placement_new_t tag)
    {
        return _Where;
    }
    /// <summary>
    /// Finds the class for a .NET Dictionary whose key and value types are taken from mlDict; for
    /// example, if those come back as string and double, the lookup is for Dictionary&lt;string,
    /// double&gt;.
    /// </summary>
    unsafe static internal mcos.COSClass* MakeDictionaryType(mxArray_tag *mlDict)
    {
        mcos.COSClass* result;
        {
            // Both types start as null and are filled by reference; if either stays null,
            // MakeGenericType throws ArgumentNullException.
            System.Type keyType = null;
            System.Type valType = null;
            GetDictionaryKeyAndValueTypes(mlDict, ref keyType, ref valType);
            // typeof(Dictionary<,>) is the open generic definition, which needs exactly two type
            // arguments to become usable.
            System.Type dictType = typeof(System.Collections.Generic.Dictionary<,>);
            System.Type[] typeArray = new System.Type[2];
            // Index 0 is TKey and index 1 is TValue, so swapping these would build a dictionary
            // with key and value types reversed.
            typeArray[0] = keyType;
            typeArray[1] = valType;
            // MakeGenericType closes the generic over the two types and throws if either breaks
            // Dictionary's type-argument rules.
            System.Type newType = dictType.MakeGenericType(typeArray);
            // result is whatever FindClassOfNetType returns for the closed type; no null check is
            // made here.
            result = FindClassOfNetType(newType);
        }
        return result;
    }
    /// <summary>
    /// Views the MethodSignatureMap as a SignatureList and hands it to Destroy; the cast is
    /// unchecked.
    /// </summary>
    unsafe static internal void ReleaseSignatureMap(dotnetcli.MethodSignatureMap *map)
    {
        Destroy((NativeLayouts.SignatureList*) map);
    }
    /// <summary>
    /// Clones a CastError into a new 192-byte block, or returns null if allocation gives null.
    /// </summary>
    unsafe static internal mwboost.exception_detail.clone_base* CloneException(foundation.core.except.CastError *source)
    {
        foundation.core.except.CastError* retVal;
        {
            foundation.core.except.CastError* data_ = (foundation.core.except.CastError*) @new(192);
            try {
                if (null != data_) {
                    retVal = CopyConstruct(data_, source);
                    return (mwboost.exception_detail.clone_base*) retVal;
                }
                return (mwboost.exception_detail.clone_base*)null;
            } catch {
                // The CastError block is freed if its copy throws.
                delete(data_, 192);
                throw;
            }
        }
    }
    /// <summary>
    /// Message for a CastError through the IException view.
    /// </summary>
    unsafe static internal sbyte* GetExceptionMessage(foundation.core.except.CastError *exception)
    {
        return GetExceptionWhat((foundation.core.except.IException*) exception);
    }
    /// <summary>
    /// Returns _Where unchanged for this tag type.
    /// </summary>
    unsafe static internal void* PlacementNew(ulong size, void* _Where, ac.__clr_placement_new_t tag)
    {
        return _Where;
    }
    /// <summary>
    /// Returns _Where unchanged for this tag type.
    /// </summary>
    unsafe static internal void* PlacementNew(ulong size, void* _Where, ag.__clr_placement_new_t tag)
    {
        return _Where;
    }
    /// <summary>
    /// Releases the key_NullableTypeConversion id through DestroyMessageId.
    /// </summary>
    unsafe static internal void ReleaseResources(component_MATLAB.component_NET.catalog_NetConversion.key_NullableTypeConversion *id)
    {
        DestroyMessageId((resource_core.BaseMsgID*) id);
    }
    /// <summary>
    /// Releases the key_NullableConversion id through DestroyMessageId.
    /// </summary>
    unsafe static internal void ReleaseResources(component_MATLAB.component_NET.catalog_NetConversion.key_NullableConversion *id)
    {
        DestroyMessageId((resource_core.BaseMsgID*) id);
    }
    [SpecialName()]
    unsafe static internal component_MATLAB.component_NET.catalog_NetConversion.key_NullableTypeConversion* AssignFrom(component_MATLAB.component_NET.catalog_NetConversion.key_NullableTypeConversion *target, component_MATLAB.component_NET.catalog_NetConversion.key_NullableTypeConversion *source)
    {
        // Copies source's key_NullableTypeConversion id into target via AssignMessageId, then
        // returns target.
        AssignMessageId((resource_core.BaseMsgID*) target, (resource_core.BaseMsgID*) source);
        return target;
    }
    [SpecialName()]
    unsafe static internal component_MATLAB.component_NET.catalog_NetConversion.key_NullableConversion* AssignFrom(component_MATLAB.component_NET.catalog_NetConversion.key_NullableConversion *target, component_MATLAB.component_NET.catalog_NetConversion.key_NullableConversion *source)
    {
        // Copies source's key_NullableConversion id into target the same way.
        AssignMessageId((resource_core.BaseMsgID*) target, (resource_core.BaseMsgID*) source);
        return target;
    }
    /// <summary>
    /// MemoryBlock84 clone using the shared steps.
    /// </summary>
    unsafe static internal mwboost.exception_detail.clone_base* CloneException(foundation.core.except.MemoryBlock84 *source)
    {
        foundation.core.except.MemoryBlock84* retVal;
        {
            foundation.core.except.MemoryBlock84* data_ = (foundation.core.except.MemoryBlock84*) @new(192);
            try {
                if (null != data_) {
                    retVal = CopyConstruct(data_, source);
                    return (mwboost.exception_detail.clone_base*) retVal;
                }
                return (mwboost.exception_detail.clone_base*)null;
            } catch {
                delete(data_, 192);
                throw;
            }
        }
    }
    /// <summary>
    /// Message for a MemoryBlock84.
    /// </summary>
    unsafe static internal sbyte* GetExceptionMessage(foundation.core.except.MemoryBlock84 *exception)
    {
        return GetExceptionWhat((foundation.core.except.IException*) exception);
    }
    /// <summary>
    /// MemoryBlock85 clone, the last exception type in this set.
    /// </summary>
    unsafe static internal mwboost.exception_detail.clone_base* CloneException(foundation.core.except.MemoryBlock85 *source)
    {
        foundation.core.except.MemoryBlock85* retVal;
        {
            foundation.core.except.MemoryBlock85* data_ = (foundation.core.except.MemoryBlock85*) @new(192);
            try {
                if (null != data_) {
                    retVal = CopyConstruct(data_, source);
                    return (mwboost.exception_detail.clone_base*) retVal;
                }
                return (mwboost.exception_detail.clone_base*)null;
            } catch {
                delete(data_, 192);
                throw;
            }
        }
    }
    /// <summary>
    /// Message for a MemoryBlock85 through GetExceptionWhat.
    /// </summary>
    unsafe static internal sbyte* GetExceptionMessage(foundation.core.except.MemoryBlock85 *exception)
    {
        return GetExceptionWhat((foundation.core.except.IException*) exception);
    }
    /// <summary>
    /// Returns _Where unchanged; as in every PlacementNew here, the caller supplies and owns the
    /// storage.
    /// </summary>
    unsafe static internal void* PlacementNew(ulong size, void* _Where, ah.__clr_placement_new_t tag)
    {
        return _Where;
    }
}

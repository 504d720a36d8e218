/*
 * Provides copy, message, assignment, cleanup and lookup helpers for native exception records,
 * message ids and .NET objects. CloneRecord methods copy a record into a new 192-byte block and
 * return it as a clone_base pointer, freeing the block if the copy throws. MessageOfRecord methods
 * read a record's text through its IException view. Placement @new overloads return the address
 * they receive, and the Register and Assign helpers pass message ids to DestroyMessageId or
 * AssignMessageId through their BaseMsgID base. The managed helpers find the class for a
 * Dictionary<K,V>, test for nullable types, and keep NETObjectAdapter instances in a
 * WeakReference-keyed map.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
internal partial class Module1 {
/// <summary>
/// Returns the record's message as a native char pointer by reinterpreting the record as IException
/// and asking GetExceptionWhat. The pointer cast copies nothing, so the result is whatever
/// GetExceptionWhat yields for this exact object.
/// </summary>
internal static unsafe sbyte* MessageOfRecord11(foundation.core.except.ExceptionRecord11* a) {
return GetExceptionWhat((foundation.core.except.IException*)a); }
internal static unsafe mwboost.exception_detail.clone_base* CloneRecord40(foundation.core.except.ExceptionRecord40* a) {
// The 192 passed here must match the 192 passed to delete below. The two literals are separate, so
// changing one without the other would release a block with the wrong size.
foundation.core.except.ExceptionRecord40* b = (foundation.core.except.ExceptionRecord40*)@new(192ul);
// done turns true only after CopyConstruct returns, so an exception thrown inside the copy leaves
// it false for the finally block to see.
bool done = false;
foundation.core.except.ExceptionRecord40* c = null;
try {
// A null block skips the copy and leaves c null. The method then returns null instead of
// constructing through a null pointer.
if (b != null) c = CopyConstruct(b, a);
done = true; }
finally {
// This block runs on every exit from the try but frees memory only on failure. If CopyConstruct
// throws, b and the same size go back to delete and the exception keeps propagating. On success
// the block holds the copy and is returned to the caller.
if (!done) delete((void*)b, 192ul); }
// Trace of the normal path: b is non-null, the copy succeeds, done becomes true, finally frees
// nothing, and the caller receives the copy's address. Trace of the null path: b is null, done
// still becomes true, and the caller receives null.
return (mwboost.exception_detail.clone_base*)c; }
/// <summary>
/// Reads the record-40 message by the same IException reinterpretation. The pointer from
/// GetExceptionWhat is returned as is, without duplication.
/// </summary>
internal static unsafe sbyte* MessageOfRecord40(foundation.core.except.ExceptionRecord40* a) {
return GetExceptionWhat((foundation.core.except.IException*)a); }
/// <summary>
/// Repeats the allocate, copy and free-on-throw sequence for record 39. A change to the block size
/// or to the cleanup rule has to be made in every CloneRecord method separately.
/// </summary>
internal static unsafe mwboost.exception_detail.clone_base* CloneRecord39(foundation.core.except.ExceptionRecord39* a) {
foundation.core.except.ExceptionRecord39* b = (foundation.core.except.ExceptionRecord39*)@new(192ul);
bool done = false;
foundation.core.except.ExceptionRecord39* c = null;
try {
if (b != null) c = CopyConstruct(b, a);
done = true; }
finally {
if (!done) delete((void*)b, 192ul); }
return (mwboost.exception_detail.clone_base*)c; }
internal static unsafe sbyte* MessageOfRecord39(foundation.core.except.ExceptionRecord39* a) {
return GetExceptionWhat((foundation.core.except.IException*)a); }
/// <summary>
/// The returned clone_base pointer is the new block's address, only retyped. Releasing the clone
/// therefore means releasing this 192-byte block.
/// </summary>
internal static unsafe mwboost.exception_detail.clone_base* CloneRecord29(foundation.core.except.ExceptionRecord29* a) {
foundation.core.except.ExceptionRecord29* b = (foundation.core.except.ExceptionRecord29*)@new(192ul);
bool done = false;
foundation.core.except.ExceptionRecord29* c = null;
try {
if (b != null) c = CopyConstruct(b, a);
done = true; }
finally {
if (!done) delete((void*)b, 192ul); }
return (mwboost.exception_detail.clone_base*)c; }
internal static unsafe sbyte* MessageOfRecord29(foundation.core.except.ExceptionRecord29* a) {
return GetExceptionWhat((foundation.core.except.IException*)a); }
/// <summary>
/// a serves only as the copy source. This method never writes to it or frees it, so the caller
/// keeps ownership of the original record.
/// </summary>
internal static unsafe mwboost.exception_detail.clone_base* CloneRecord35(foundation.core.except.ExceptionRecord35* a) {
foundation.core.except.ExceptionRecord35* b = (foundation.core.except.ExceptionRecord35*)@new(192ul);
bool done = false;
foundation.core.except.ExceptionRecord35* c = null;
try {
if (b != null) c = CopyConstruct(b, a);
done = true; }
finally {
if (!done) delete((void*)b, 192ul); }
return (mwboost.exception_detail.clone_base*)c; }
internal static unsafe sbyte* MessageOfRecord35(foundation.core.except.ExceptionRecord35* a) {
return GetExceptionWhat((foundation.core.except.IException*)a); }
/// <summary>
/// c starts as null so the return value is defined even when the null check skips the copy.
/// </summary>
internal static unsafe mwboost.exception_detail.clone_base* CloneRecord38(foundation.core.except.ExceptionRecord38* a) {
foundation.core.except.ExceptionRecord38* b = (foundation.core.except.ExceptionRecord38*)@new(192ul);
bool done = false;
foundation.core.except.ExceptionRecord38* c = null;
try {
if (b != null) c = CopyConstruct(b, a);
done = true; }
finally {
if (!done) delete((void*)b, 192ul); }
return (mwboost.exception_detail.clone_base*)c; }
internal static unsafe sbyte* MessageOfRecord38(foundation.core.except.ExceptionRecord38* a) {
return GetExceptionWhat((foundation.core.except.IException*)a); }
/// <summary>
/// Example: if CopyConstruct throws partway through, control leaves the try with done still false.
/// delete then receives b and 192, and the caller sees the exception rather than a pointer.
/// </summary>
internal static unsafe mwboost.exception_detail.clone_base* CloneRecord53(foundation.core.except.ExceptionRecord53* a) {
foundation.core.except.ExceptionRecord53* b = (foundation.core.except.ExceptionRecord53*)@new(192ul);
bool done = false;
foundation.core.except.ExceptionRecord53* c = null;
try {
if (b != null) c = CopyConstruct(b, a);
done = true; }
finally {
if (!done) delete((void*)b, 192ul); }
return (mwboost.exception_detail.clone_base*)c; }
internal static unsafe sbyte* MessageOfRecord53(foundation.core.except.ExceptionRecord53* a) {
return GetExceptionWhat((foundation.core.except.IException*)a); }
internal static unsafe mwboost.exception_detail.clone_base* CloneRecord56(foundation.core.except.ExceptionRecord56* a) {
foundation.core.except.ExceptionRecord56* b = (foundation.core.except.ExceptionRecord56*)@new(192ul);
bool done = false;
foundation.core.except.ExceptionRecord56* c = null;
try {
if (b != null) c = CopyConstruct(b, a);
done = true; }
finally {
if (!done) delete((void*)b, 192ul); }
return (mwboost.exception_detail.clone_base*)c; }
internal static unsafe sbyte* MessageOfRecord56(foundation.core.except.ExceptionRecord56* a) {
return GetExceptionWhat((foundation.core.except.IException*)a); }
/// <summary>
/// The record type fixes which CopyConstruct overload is chosen, so each CloneRecord method copies
/// with its own record's copy logic into the shared 192-byte size.
/// </summary>
internal static unsafe mwboost.exception_detail.clone_base* CloneRecord54(foundation.core.except.ExceptionRecord54* a) {
foundation.core.except.ExceptionRecord54* b = (foundation.core.except.ExceptionRecord54*)@new(192ul);
bool done = false;
foundation.core.except.ExceptionRecord54* c = null;
try {
if (b != null) c = CopyConstruct(b, a);
done = true; }
finally {
if (!done) delete((void*)b, 192ul); }
return (mwboost.exception_detail.clone_base*)c; }
internal static unsafe sbyte* MessageOfRecord54(foundation.core.except.ExceptionRecord54* a) {
return GetExceptionWhat((foundation.core.except.IException*)a); }
internal static unsafe mwboost.exception_detail.clone_base* CloneRecord09(foundation.core.except.ExceptionRecord09* a) {
foundation.core.except.ExceptionRecord09* b = (foundation.core.except.ExceptionRecord09*)@new(192ul);
bool done = false;
foundation.core.except.ExceptionRecord09* c = null;
try {
if (b != null) c = CopyConstruct(b, a);
done = true; }
finally {
if (!done) delete((void*)b, 192ul); }
return (mwboost.exception_detail.clone_base*)c; }
internal static unsafe sbyte* MessageOfRecord09(foundation.core.except.ExceptionRecord09* a) {
return GetExceptionWhat((foundation.core.except.IException*)a); }
/// <summary>
/// Placement form: it returns _Where unchanged and ignores the size and the third argument, whose
/// type serves only to select this overload. No memory is obtained, so the caller still owns the
/// storage at _Where.
/// </summary>
internal static unsafe void* @new(ulong __unnamed000, void* _Where, az.__clr_placement_new_t __unnamed002) {
return _Where; }
/// <summary>
/// Copies the whole McrID value from t_ into a in one struct assignment and returns a, so
/// assignments can be chained. Passing the same address for both leaves the value unchanged.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal static unsafe mlutil.contextmgr.McrID* AssignMcrID(mlutil.contextmgr.McrID* a, mlutil.contextmgr.McrID* t_) {
*a = *t_; return a; }
/// <summary>
/// Takes the class info, the COS interface and the data pointer and uses none of them, so a call
/// has no effect.
/// </summary>
internal static unsafe void IgnoreInterfaceData(dotnetcli.NETInterfaceClassInfo* a, mcos.COSInterface* cosi, void* data) {
}
/// <summary>
/// Passes a to DestroyMessageId, viewed as its BaseMsgID base. The cast assumes the message type
/// keeps its BaseMsgID part at the same address.
/// </summary>
internal static unsafe void RegisterUnsupportedDotNetInterfaceImpl(MATLAB.NET.UnsupportedDotNetInterfaceImpl* a) {
DestroyMessageId((resource_core.BaseMsgID*)a); }
/// <summary>
/// Same DestroyMessageId forwarding, for the non-handle interface class message type.
/// </summary>
internal static unsafe void RegisterUnsupportedNonHandleInterfaceImplClass(MATLAB.NET.UnsupportedNonHandleInterfaceImplClass* a) {
DestroyMessageId((resource_core.BaseMsgID*)a); }
internal static unsafe void RegisterUnsupportedCOMInterfaceImpl(MATLAB.NET.UnsupportedCOMInterfaceImpl* a) {
DestroyMessageId((resource_core.BaseMsgID*)a); }
internal static unsafe void RegisterUnsupportedInterfaceIndexers(MATLAB.NET.UnsupportedInterfaceIndexers* a) {
DestroyMessageId((resource_core.BaseMsgID*)a); }
internal static unsafe void RegisterUnsupportedInterfaceProperties(MATLAB.NET.UnsupportedInterfaceProperties* a) {
DestroyMessageId((resource_core.BaseMsgID*)a); }
internal static unsafe void RegisterUnsupportedInterfaceEvents(MATLAB.NET.UnsupportedInterfaceEvents* a) {
DestroyMessageId((resource_core.BaseMsgID*)a); }
internal static unsafe void RegisterUnsupportedGenericInterfaceImpl(MATLAB.NET.UnsupportedGenericInterfaceImpl* a) {
DestroyMessageId((resource_core.BaseMsgID*)a); }
internal static unsafe void RegisterUnsupportedGenericInterfaceMethods(MATLAB.NET.UnsupportedGenericInterfaceMethods* a) {
DestroyMessageId((resource_core.BaseMsgID*)a); }
/// <summary>
/// Copies other's message id into a by calling AssignMessageId on their BaseMsgID views, then
/// returns a for chaining, as an assignment operator does.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal static unsafe MATLAB.NET.UnsupportedDotNetInterfaceImpl* AssignUnsupportedDotNetInterfaceImpl(MATLAB.NET.UnsupportedDotNetInterfaceImpl* a, MATLAB.NET.UnsupportedDotNetInterfaceImpl* other) {
AssignMessageId((resource_core.BaseMsgID*)a, (resource_core.BaseMsgID*)other);
return a; }
/// <summary>
/// Assignment counterpart for the non-handle interface class message. Only the BaseMsgID portion is
/// passed to AssignMessageId.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal static unsafe MATLAB.NET.UnsupportedNonHandleInterfaceImplClass* AssignUnsupportedNonHandleInterfaceImplClass(MATLAB.NET.UnsupportedNonHandleInterfaceImplClass* a, MATLAB.NET.UnsupportedNonHandleInterfaceImplClass* other) {
AssignMessageId((resource_core.BaseMsgID*)a, (resource_core.BaseMsgID*)other);
return a; }
[System.Runtime.CompilerServices.SpecialName] internal static unsafe MATLAB.NET.UnsupportedCOMInterfaceImpl* AssignUnsupportedCOMInterfaceImpl(MATLAB.NET.UnsupportedCOMInterfaceImpl* a, MATLAB.NET.UnsupportedCOMInterfaceImpl* other) {
AssignMessageId((resource_core.BaseMsgID*)a, (resource_core.BaseMsgID*)other);
return a; }
[System.Runtime.CompilerServices.SpecialName] internal static unsafe MATLAB.NET.UnsupportedInterfaceIndexers* AssignUnsupportedInterfaceIndexers(MATLAB.NET.UnsupportedInterfaceIndexers* a, MATLAB.NET.UnsupportedInterfaceIndexers* other) {
AssignMessageId((resource_core.BaseMsgID*)a, (resource_core.BaseMsgID*)other);
return a; }
[System.Runtime.CompilerServices.SpecialName] internal static unsafe MATLAB.NET.UnsupportedInterfaceProperties* AssignUnsupportedInterfaceProperties(MATLAB.NET.UnsupportedInterfaceProperties* a, MATLAB.NET.UnsupportedInterfaceProperties* other) {
AssignMessageId((resource_core.BaseMsgID*)a, (resource_core.BaseMsgID*)other);
return a; }
[System.Runtime.CompilerServices.SpecialName] internal static unsafe MATLAB.NET.UnsupportedInterfaceEvents* AssignUnsupportedInterfaceEvents(MATLAB.NET.UnsupportedInterfaceEvents* a, MATLAB.NET.UnsupportedInterfaceEvents* other) {
AssignMessageId((resource_core.BaseMsgID*)a, (resource_core.BaseMsgID*)other);
return a; }
[System.Runtime.CompilerServices.SpecialName] internal static unsafe MATLAB.NET.UnsupportedGenericInterfaceImpl* AssignUnsupportedGenericInterfaceImpl(MATLAB.NET.UnsupportedGenericInterfaceImpl* a, MATLAB.NET.UnsupportedGenericInterfaceImpl* other) {
AssignMessageId((resource_core.BaseMsgID*)a, (resource_core.BaseMsgID*)other);
return a; }
[System.Runtime.CompilerServices.SpecialName] internal static unsafe MATLAB.NET.UnsupportedGenericInterfaceMethods* AssignUnsupportedGenericInterfaceMethods(MATLAB.NET.UnsupportedGenericInterfaceMethods* a, MATLAB.NET.UnsupportedGenericInterfaceMethods* other) {
AssignMessageId((resource_core.BaseMsgID*)a, (resource_core.BaseMsgID*)other);
return a; }
/// <summary>
/// Clone helper for record 37. The allocation happens before the try, so only a failure in
/// CopyConstruct reaches the delete.
/// </summary>
internal static unsafe mwboost.exception_detail.clone_base* CloneRecord37(foundation.core.except.ExceptionRecord37* a) {
foundation.core.except.ExceptionRecord37* b = (foundation.core.except.ExceptionRecord37*)@new(192ul);
bool done = false;
foundation.core.except.ExceptionRecord37* c = null;
try {
if (b != null) c = CopyConstruct(b, a);
done = true; }
finally {
if (!done) delete((void*)b, 192ul); }
return (mwboost.exception_detail.clone_base*)c; }
internal static unsafe sbyte* MessageOfRecord37(foundation.core.except.ExceptionRecord37* a) {
return GetExceptionWhat((foundation.core.except.IException*)a); }
/// <summary>
/// Clone helper for record 36. A null block gives a null clone rather than an exception.
/// </summary>
internal static unsafe mwboost.exception_detail.clone_base* CloneRecord36(foundation.core.except.ExceptionRecord36* a) {
foundation.core.except.ExceptionRecord36* b = (foundation.core.except.ExceptionRecord36*)@new(192ul);
bool done = false;
foundation.core.except.ExceptionRecord36* c = null;
try {
if (b != null) c = CopyConstruct(b, a);
done = true; }
finally {
if (!done) delete((void*)b, 192ul); }
return (mwboost.exception_detail.clone_base*)c; }
internal static unsafe sbyte* MessageOfRecord36(foundation.core.except.ExceptionRecord36* a) {
return GetExceptionWhat((foundation.core.except.IException*)a); }
/// <summary>
/// Clone helper for record 42. It uses the same fixed 192-byte block as the other CloneRecord
/// methods, whatever the record's own size.
/// </summary>
internal static unsafe mwboost.exception_detail.clone_base* CloneRecord42(foundation.core.except.ExceptionRecord42* a) {
foundation.core.except.ExceptionRecord42* b = (foundation.core.except.ExceptionRecord42*)@new(192ul);
bool done = false;
foundation.core.except.ExceptionRecord42* c = null;
try {
if (b != null) c = CopyConstruct(b, a);
done = true; }
finally {
if (!done) delete((void*)b, 192ul); }
return (mwboost.exception_detail.clone_base*)c; }
internal static unsafe sbyte* MessageOfRecord42(foundation.core.except.ExceptionRecord42* a) {
return GetExceptionWhat((foundation.core.except.IException*)a); }
internal static unsafe mwboost.exception_detail.clone_base* CloneRecord44(foundation.core.except.ExceptionRecord44* a) {
foundation.core.except.ExceptionRecord44* b = (foundation.core.except.ExceptionRecord44*)@new(192ul);
bool done = false;
foundation.core.except.ExceptionRecord44* c = null;
try {
if (b != null) c = CopyConstruct(b, a);
done = true; }
finally {
if (!done) delete((void*)b, 192ul); }
return (mwboost.exception_detail.clone_base*)c; }
internal static unsafe sbyte* MessageOfRecord44(foundation.core.except.ExceptionRecord44* a) {
return GetExceptionWhat((foundation.core.except.IException*)a); }
internal static unsafe mwboost.exception_detail.clone_base* CloneRecord43(foundation.core.except.ExceptionRecord43* a) {
foundation.core.except.ExceptionRecord43* b = (foundation.core.except.ExceptionRecord43*)@new(192ul);
bool done = false;
foundation.core.except.ExceptionRecord43* c = null;
try {
if (b != null) c = CopyConstruct(b, a);
done = true; }
finally {
if (!done) delete((void*)b, 192ul); }
return (mwboost.exception_detail.clone_base*)c; }
internal static unsafe sbyte* MessageOfRecord43(foundation.core.except.ExceptionRecord43* a) {
return GetExceptionWhat((foundation.core.except.IException*)a); }
internal static unsafe mwboost.exception_detail.clone_base* CloneRecord31(foundation.core.except.ExceptionRecord31* a) {
foundation.core.except.ExceptionRecord31* b = (foundation.core.except.ExceptionRecord31*)@new(192ul);
bool done = false;
foundation.core.except.ExceptionRecord31* c = null;
try {
if (b != null) c = CopyConstruct(b, a);
done = true; }
finally {
if (!done) delete((void*)b, 192ul); }
return (mwboost.exception_detail.clone_base*)c; }
internal static unsafe sbyte* MessageOfRecord31(foundation.core.except.ExceptionRecord31* a) {
return GetExceptionWhat((foundation.core.except.IException*)a); }
internal static unsafe mwboost.exception_detail.clone_base* CloneRecord45(foundation.core.except.ExceptionRecord45* a) {
foundation.core.except.ExceptionRecord45* b = (foundation.core.except.ExceptionRecord45*)@new(192ul);
bool done = false;
foundation.core.except.ExceptionRecord45* c = null;
try {
if (b != null) c = CopyConstruct(b, a);
done = true; }
finally {
if (!done) delete((void*)b, 192ul); }
return (mwboost.exception_detail.clone_base*)c; }
internal static unsafe sbyte* MessageOfRecord45(foundation.core.except.ExceptionRecord45* a) {
return GetExceptionWhat((foundation.core.except.IException*)a); }
internal static unsafe mwboost.exception_detail.clone_base* CloneRecord33(foundation.core.except.ExceptionRecord33* a) {
foundation.core.except.ExceptionRecord33* b = (foundation.core.except.ExceptionRecord33*)@new(192ul);
bool done = false;
foundation.core.except.ExceptionRecord33* c = null;
try {
if (b != null) c = CopyConstruct(b, a);
done = true; }
finally {
if (!done) delete((void*)b, 192ul); }
return (mwboost.exception_detail.clone_base*)c; }
internal static unsafe sbyte* MessageOfRecord33(foundation.core.except.ExceptionRecord33* a) {
return GetExceptionWhat((foundation.core.except.IException*)a); }
/// <summary>
/// Another placement overload, distinguished only by its third parameter's type. It passes _Where
/// through the same way.
/// </summary>
internal static unsafe void* @new(ulong __unnamed000, void* _Where, z.__clr_placement_new_t __unnamed002) {
return _Where; }
internal static unsafe void* @new(ulong __unnamed000, void* _Where, ai.__clr_placement_new_t __unnamed002) {
return _Where; }
/// <summary>
/// Forwards a catalog key type, rather than a MATLAB.NET message type, to DestroyMessageId through
/// its BaseMsgID view.
/// </summary>
internal static unsafe void RegisterInvokeGenericMethod(component_MATLAB.component_NET.catalog_CLRException.key_InvokeGenericMethod* a) {
DestroyMessageId((resource_core.BaseMsgID*)a); }
internal static unsafe void RegisterNoGenericMethod(MATLAB.NET.NoGenericMethod* a) {
DestroyMessageId((resource_core.BaseMsgID*)a); }
internal static unsafe void RegisterNoMatchingGenericMethod(MATLAB.NET.NoMatchingGenericMethod* a) {
DestroyMessageId((resource_core.BaseMsgID*)a); }
/// <summary>
/// The NonStatic and Static keys below are both handled by the same DestroyMessageId forwarding.
/// </summary>
internal static unsafe void RegisterNonStatic(component_MATLAB.component_NET.catalog_InvokeGenericMethod.key_NonStatic* a) {
DestroyMessageId((resource_core.BaseMsgID*)a); }
internal static unsafe void RegisterStatic(component_MATLAB.component_NET.catalog_InvokeGenericMethod.key_Static* a) {
DestroyMessageId((resource_core.BaseMsgID*)a); }
internal static unsafe void RegisterInvalidObject(MATLAB.NET.INVALIDOBJECT* a) {
DestroyMessageId((resource_core.BaseMsgID*)a); }
internal static unsafe void RegisterInvokeStaticGenericMethod(MATLAB.NET.invokeStaticGenericMethod* a) {
DestroyMessageId((resource_core.BaseMsgID*)a); }
internal static unsafe void RegisterInvalidClassName(MATLAB.NET.InvalidClassName* a) {
DestroyMessageId((resource_core.BaseMsgID*)a); }
/// <summary>
/// Clone helper for record 14. On success, the returned pointer is the only reference to the new
/// block that this method hands out.
/// </summary>
internal static unsafe mwboost.exception_detail.clone_base* CloneRecord14(foundation.core.except.ExceptionRecord14* a) {
foundation.core.except.ExceptionRecord14* b = (foundation.core.except.ExceptionRecord14*)@new(192ul);
bool done = false;
foundation.core.except.ExceptionRecord14* c = null;
try {
if (b != null) c = CopyConstruct(b, a);
done = true; }
finally {
if (!done) delete((void*)b, 192ul); }
return (mwboost.exception_detail.clone_base*)c; }
internal static unsafe sbyte* MessageOfRecord14(foundation.core.except.ExceptionRecord14* a) {
return GetExceptionWhat((foundation.core.except.IException*)a); }
internal static unsafe mwboost.exception_detail.clone_base* CloneRecord48(foundation.core.except.ExceptionRecord48* a) {
foundation.core.except.ExceptionRecord48* b = (foundation.core.except.ExceptionRecord48*)@new(192ul);
bool done = false;
foundation.core.except.ExceptionRecord48* c = null;
try {
if (b != null) c = CopyConstruct(b, a);
done = true; }
finally {
if (!done) delete((void*)b, 192ul); }
return (mwboost.exception_detail.clone_base*)c; }
internal static unsafe sbyte* MessageOfRecord48(foundation.core.except.ExceptionRecord48* a) {
return GetExceptionWhat((foundation.core.except.IException*)a); }
/// <summary>
/// Clone helper for record 88. It follows the same done-flag pattern, so a throw from CopyConstruct
/// never returns a partly built block.
/// </summary>
internal static unsafe mwboost.exception_detail.clone_base* CloneRecord88(foundation.core.except.ExceptionRecord88* a) {
foundation.core.except.ExceptionRecord88* b = (foundation.core.except.ExceptionRecord88*)@new(192ul);
bool done = false;
foundation.core.except.ExceptionRecord88* c = null;
try {
if (b != null) c = CopyConstruct(b, a);
done = true; }
finally {
if (!done) delete((void*)b, 192ul); }
return (mwboost.exception_detail.clone_base*)c; }
internal static unsafe sbyte* MessageOfRecord88(foundation.core.except.ExceptionRecord88* a) {
return GetExceptionWhat((foundation.core.except.IException*)a); }
internal static unsafe mwboost.exception_detail.clone_base* CloneRecord87(foundation.core.except.ExceptionRecord87* a) {
foundation.core.except.ExceptionRecord87* b = (foundation.core.except.ExceptionRecord87*)@new(192ul);
bool done = false;
foundation.core.except.ExceptionRecord87* c = null;
try {
if (b != null) c = CopyConstruct(b, a);
done = true; }
finally {
if (!done) delete((void*)b, 192ul); }
return (mwboost.exception_detail.clone_base*)c; }
internal static unsafe sbyte* MessageOfRecord87(foundation.core.except.ExceptionRecord87* a) {
return GetExceptionWhat((foundation.core.except.IException*)a); }
internal static unsafe mwboost.exception_detail.clone_base* CloneRecord23(foundation.core.except.ExceptionRecord23* a) {
foundation.core.except.ExceptionRecord23* b = (foundation.core.except.ExceptionRecord23*)@new(192ul);
bool done = false;
foundation.core.except.ExceptionRecord23* c = null;
try {
if (b != null) c = CopyConstruct(b, a);
done = true; }
finally {
if (!done) delete((void*)b, 192ul); }
return (mwboost.exception_detail.clone_base*)c; }
internal static unsafe sbyte* MessageOfRecord23(foundation.core.except.ExceptionRecord23* a) {
return GetExceptionWhat((foundation.core.except.IException*)a); }
internal static unsafe mwboost.exception_detail.clone_base* CloneRecord22(foundation.core.except.ExceptionRecord22* a) {
foundation.core.except.ExceptionRecord22* b = (foundation.core.except.ExceptionRecord22*)@new(192ul);
bool done = false;
foundation.core.except.ExceptionRecord22* c = null;
try {
if (b != null) c = CopyConstruct(b, a);
done = true; }
finally {
if (!done) delete((void*)b, 192ul); }
return (mwboost.exception_detail.clone_base*)c; }
internal static unsafe sbyte* MessageOfRecord22(foundation.core.except.ExceptionRecord22* a) {
return GetExceptionWhat((foundation.core.except.IException*)a); }
internal static unsafe mwboost.exception_detail.clone_base* CloneRecord82(foundation.core.except.ExceptionRecord82* a) {
foundation.core.except.ExceptionRecord82* b = (foundation.core.except.ExceptionRecord82*)@new(192ul);
bool done = false;
foundation.core.except.ExceptionRecord82* c = null;
try {
if (b != null) c = CopyConstruct(b, a);
done = true; }
finally {
if (!done) delete((void*)b, 192ul); }
return (mwboost.exception_detail.clone_base*)c; }
internal static unsafe sbyte* MessageOfRecord82(foundation.core.except.ExceptionRecord82* a) {
return GetExceptionWhat((foundation.core.except.IException*)a); }
internal static unsafe mwboost.exception_detail.clone_base* CloneRecord15(foundation.core.except.ExceptionRecord15* a) {
foundation.core.except.ExceptionRecord15* b = (foundation.core.except.ExceptionRecord15*)@new(192ul);
bool done = false;
foundation.core.except.ExceptionRecord15* c = null;
try {
if (b != null) c = CopyConstruct(b, a);
done = true; }
finally {
if (!done) delete((void*)b, 192ul); }
return (mwboost.exception_detail.clone_base*)c; }
internal static unsafe sbyte* MessageOfRecord15(foundation.core.except.ExceptionRecord15* a) {
return GetExceptionWhat((foundation.core.except.IException*)a); }
internal static unsafe void* @new(ulong __unnamed000, void* _Where, ae.__clr_placement_new_t __unnamed002) {
return _Where; }
/// <summary>
/// Passes the conversion catalog key to DestroyMessageId through its BaseMsgID view.
/// </summary>
internal static unsafe void RegisterUndefinedConversion(component_MATLAB.component_NET.catalog_NetConversion.key_UndefinedConversion* a) {
DestroyMessageId((resource_core.BaseMsgID*)a); }
internal static unsafe void RegisterNonRectJaggedArray(component_MATLAB.component_NET.catalog_NetConversion.key_NonRectJaggedArray* a) {
DestroyMessageId((resource_core.BaseMsgID*)a); }
/// <summary>
/// Clone helper for record 105. It allocates 192 bytes like the lower-numbered records.
/// </summary>
internal static unsafe mwboost.exception_detail.clone_base* CloneRecord105(foundation.core.except.ExceptionRecord105* a) {
foundation.core.except.ExceptionRecord105* b = (foundation.core.except.ExceptionRecord105*)@new(192ul);
bool done = false;
foundation.core.except.ExceptionRecord105* c = null;
try {
if (b != null) c = CopyConstruct(b, a);
done = true; }
finally {
if (!done) delete((void*)b, 192ul); }
return (mwboost.exception_detail.clone_base*)c; }
internal static unsafe sbyte* MessageOfRecord105(foundation.core.except.ExceptionRecord105* a) {
return GetExceptionWhat((foundation.core.except.IException*)a); }
internal static unsafe mwboost.exception_detail.clone_base* CloneRecord112(foundation.core.except.ExceptionRecord112* a) {
foundation.core.except.ExceptionRecord112* b = (foundation.core.except.ExceptionRecord112*)@new(192ul);
bool done = false;
foundation.core.except.ExceptionRecord112* c = null;
try {
if (b != null) c = CopyConstruct(b, a);
done = true; }
finally {
if (!done) delete((void*)b, 192ul); }
return (mwboost.exception_detail.clone_base*)c; }
internal static unsafe sbyte* MessageOfRecord112(foundation.core.except.ExceptionRecord112* a) {
return GetExceptionWhat((foundation.core.except.IException*)a); }
internal static unsafe void* @new(ulong __unnamed000, void* _Where, ba.__clr_placement_new_t __unnamed002) {
return _Where; }
/// <summary>
/// Finds the COS class for a MATLAB dictionary by building the matching closed .NET Dictionary
/// type. For example, string keys and double values give Dictionary&lt;string,double&gt;, which
/// FindClassOfNetType then resolves.
/// </summary>
internal static unsafe mcos.COSClass* DictionaryClassFor(mxArray_tag* mlDict) {
Type keyCType = null;
Type valCType = null;
// Fills both type variables through ref. If either is left null, MakeGenericType below throws
// ArgumentNullException.
GetDictionaryKeyAndValueTypes(mlDict, ref keyCType, ref valCType);
// This is the open generic definition with two unbound parameters. MakeGenericType must therefore
// receive exactly two type arguments.
var genericDictionaryType = typeof(System.Collections.Generic.Dictionary<, >);
return FindClassOfNetType(genericDictionaryType.MakeGenericType(keyCType, valCType));
}
/// <summary>
/// Reinterprets the map as a NativeLayouts.SignatureList and passes it to Destroy. The map is
/// assumed to have that layout at the same address.
/// </summary>
internal static unsafe void DestroyMethodSignatureMap(dotnetcli.MethodSignatureMap* a) {
Destroy((NativeLayouts.SignatureList*)a); }
internal static unsafe mwboost.exception_detail.clone_base* CloneRecord01(foundation.core.except.ExceptionRecord01* a) {
foundation.core.except.ExceptionRecord01* b = (foundation.core.except.ExceptionRecord01*)@new(192ul);
bool done = false;
foundation.core.except.ExceptionRecord01* c = null;
try {
if (b != null) c = CopyConstruct(b, a);
done = true; }
finally {
if (!done) delete((void*)b, 192ul); }
return (mwboost.exception_detail.clone_base*)c; }
internal static unsafe sbyte* MessageOfRecord01(foundation.core.except.ExceptionRecord01* a) {
return GetExceptionWhat((foundation.core.except.IException*)a); }
/// <summary>
/// Placement overload chosen by its third parameter's type. It returns _Where unchanged.
/// </summary>
internal static unsafe void* @new(ulong __unnamed000, void* _Where, ac.__clr_placement_new_t __unnamed002) {
return _Where; }
internal static unsafe void* @new(ulong __unnamed000, void* _Where, ag.__clr_placement_new_t __unnamed002) {
return _Where; }
/// <summary>
/// Reports whether a type is a Nullable&lt;T&gt;, looking through by-ref wrappers first. A null
/// type throws NullReferenceException at the IsByRef check.
/// </summary>
internal static unsafe bool IsNullableType(System.Type type) {
var result = false;
// A ref or out parameter type such as int?& is replaced by its element type, int?, so by-ref
// nullable parameters are detected too.
if (type.IsByRef)
{
type = type.GetElementType();
}

// Non-generic types return false without any name check. For example, int gives false.
if (type.IsGenericType)
{
var genericName = type.Name;
// typeof(System.Nullable).Name is the static class's name, Nullable, without a generic arity
// suffix.
var nullableName = typeof(System.Nullable).Name;

// Compares names only. For example, int? has the name Nullable`1, which starts with Nullable and
// gives true, while List<int> has the name List`1 and gives false.
result = genericName.StartsWith(nullableName);
}

return result; }
/// <summary>
/// Passes the nullable type conversion key to DestroyMessageId through its BaseMsgID view.
/// </summary>
internal static unsafe void RegisterNullableTypeConversion(component_MATLAB.component_NET.catalog_NetConversion.key_NullableTypeConversion* a) {
DestroyMessageId((resource_core.BaseMsgID*)a); }
internal static unsafe void RegisterNullableConversion(component_MATLAB.component_NET.catalog_NetConversion.key_NullableConversion* a) {
DestroyMessageId((resource_core.BaseMsgID*)a); }
/// <summary>
/// Assigns one nullable-conversion key to another through AssignMessageId on their BaseMsgID views,
/// then returns the target.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal static unsafe component_MATLAB.component_NET.catalog_NetConversion.key_NullableTypeConversion* AssignNullableTypeConversion(component_MATLAB.component_NET.catalog_NetConversion.key_NullableTypeConversion* a, component_MATLAB.component_NET.catalog_NetConversion.key_NullableTypeConversion* other) {
AssignMessageId((resource_core.BaseMsgID*)a, (resource_core.BaseMsgID*)other);
return a; }
[System.Runtime.CompilerServices.SpecialName] internal static unsafe component_MATLAB.component_NET.catalog_NetConversion.key_NullableConversion* AssignNullableConversion(component_MATLAB.component_NET.catalog_NetConversion.key_NullableConversion* a, component_MATLAB.component_NET.catalog_NetConversion.key_NullableConversion* other) {
AssignMessageId((resource_core.BaseMsgID*)a, (resource_core.BaseMsgID*)other);
return a; }
internal static unsafe mwboost.exception_detail.clone_base* CloneRecord106(foundation.core.except.ExceptionRecord106* a) {
foundation.core.except.ExceptionRecord106* b = (foundation.core.except.ExceptionRecord106*)@new(192ul);
bool done = false;
foundation.core.except.ExceptionRecord106* c = null;
try {
if (b != null) c = CopyConstruct(b, a);
done = true; }
finally {
if (!done) delete((void*)b, 192ul); }
return (mwboost.exception_detail.clone_base*)c; }
internal static unsafe sbyte* MessageOfRecord106(foundation.core.except.ExceptionRecord106* a) {
return GetExceptionWhat((foundation.core.except.IException*)a); }
internal static unsafe mwboost.exception_detail.clone_base* CloneRecord107(foundation.core.except.ExceptionRecord107* a) {
foundation.core.except.ExceptionRecord107* b = (foundation.core.except.ExceptionRecord107*)@new(192ul);
bool done = false;
foundation.core.except.ExceptionRecord107* c = null;
try {
if (b != null) c = CopyConstruct(b, a);
done = true; }
finally {
if (!done) delete((void*)b, 192ul); }
return (mwboost.exception_detail.clone_base*)c; }
internal static unsafe sbyte* MessageOfRecord107(foundation.core.except.ExceptionRecord107* a) {
return GetExceptionWhat((foundation.core.except.IException*)a); }
internal static unsafe void* @new(ulong __unnamed000, void* _Where, ah.__clr_placement_new_t __unnamed002) {
return _Where; }
/// <summary>
/// Looks up the adapter stored for obj and returns null when there is none. A null obj returns null
/// without touching the map.
/// </summary>
internal static dotnetcli.NETObjectAdapter FindObjectAdapter(object obj) {
dotnetcli.NETObjectAdapter adapter = null;
if (obj != null)
{
System.Collections.Generic.Dictionary<System.WeakReference, dotnetcli.NETObjectAdapter> adapters = GetAdapterMap();
// The key is a new WeakReference around obj, so finding an entry depends on how the map's comparer
// matches keys. If nothing matches, TryGetValue leaves adapter as null.
adapters.TryGetValue(new System.WeakReference(obj), out adapter);
}
return adapter; }
/// <summary>
/// Returns the existing adapter for obj or creates one bound to cosi and stores it. When an adapter
/// already exists, cosi is ignored.
/// </summary>
internal static unsafe dotnetcli.NETObjectAdapter GetOrCreateObjectAdapter(object obj, mcos.COSInterface* cosi) {
dotnetcli.NETObjectAdapter adapter = FindObjectAdapter(obj);
if (adapter == null)
{
// This runs when obj is null, as well as when no adapter is found. In the null case a new adapter
// is created and an entry keyed on a WeakReference to null is added.
adapter = new dotnetcli.NETObjectAdapter(cosi);
// Dictionary.Add throws ArgumentException if the map's comparer already considers an equal key
// present, so this call relies on the failed lookup just above.
GetAdapterMap().Add(new System.WeakReference(obj), adapter);
}
return adapter; }
/// <summary>
/// Does nothing for a null pointer. Otherwise it converts the native object with
/// ConvertNetObjectToManaged and passes the result to the VisitTypeObjectChain overload that
/// matches the result's type.
/// </summary>
internal static unsafe void VisitTypeObjectChain(dotnetcli.NETTypeObject* objData) {
if (objData != null)
{
VisitTypeObjectChain(ConvertNetObjectToManaged(objData));
}
}
/// <summary>
/// Recovers the managed adapter map from a gcroot slot by reading the slot's 64-bit value as a
/// GCHandle pointer.
/// </summary>
[System.Security.SecuritySafeCritical] internal static unsafe System.Collections.Generic.Dictionary<System.WeakReference, dotnetcli.NETObjectAdapter> AdapterTableFromHandle(gcroot<System.Collections.Generic.Dictionary<System.WeakReference, dotnetcli.NETObjectAdapter>>* a) {
// The slot is read as a long, so it must hold the handle's full 64-bit value.
System.IntPtr handle = new System.IntPtr(*(long*)a);
// GCHandle.FromIntPtr throws InvalidOperationException for a zero handle, so the slot must hold a
// handle that was allocated.
System.Runtime.InteropServices.GCHandle gcHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(handle);
// The cast throws InvalidCastException if the handle targets some other object type. A null target
// yields null.
return (System.Collections.Generic.Dictionary<System.WeakReference, dotnetcli.NETObjectAdapter>)gcHandle.Target; }
}

/*
 * Static glue routines for a .NET bridge layer, most of which forward to helpers declared
 * elsewhere in the partial class. Message-id keys and error records come in Assign/Release pairs
 * that cast each specific key to resource_core.BaseMsgID and call AssignMessageId or
 * DestroyMessageId, so every key type shares one copy path and one teardown path. Numbered
 * CloneException/ExceptionMessage pairs either copy an exception into a fresh 192-byte block or
 * read its text through IException. Class-info queries return fixed answers, the ConvertTo methods
 * each pick a target mxClassID for ConvertClass, and SetElementByLinearIndex holds the only index
 * arithmetic. The file declares no fields.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Copies source into target through the shared BaseMsgID assignment, which requires the key
    /// type to be usable through a BaseMsgID pointer. Returning target lets callers chain the
    /// result the way an assignment operator would.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe component_MATLAB.component_NET.catalog_NETCOMConstructor.key_InvalidType* AssignInvalidType(component_MATLAB.component_NET.catalog_NETCOMConstructor.key_InvalidType* target, component_MATLAB.component_NET.catalog_NETCOMConstructor.key_InvalidType* source) { AssignMessageId((resource_core.BaseMsgID*)target, (resource_core.BaseMsgID*)source); return target; }

    /// <summary>
    /// Destroys the validator key through the same BaseMsgID teardown that every Release method
    /// here uses, so any change to message-id cleanup belongs in DestroyMessageId rather than in
    /// these wrappers.
    /// </summary>
    internal static unsafe void ReleaseStringScalarValidator(MATLAB.@string.MustBeStringScalarOrCharacterVector* key) { DestroyMessageId((resource_core.BaseMsgID*)key); }

    /// <summary>
    /// Counterpart of ReleaseStringScalarValidator. It uses the same cast-and-forward pattern and
    /// returns target so the result can feed a further expression.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe MATLAB.@string.MustBeStringScalarOrCharacterVector* AssignStringScalarValidator(MATLAB.@string.MustBeStringScalarOrCharacterVector* target, MATLAB.@string.MustBeStringScalarOrCharacterVector* source) { AssignMessageId((resource_core.BaseMsgID*)target, (resource_core.BaseMsgID*)source); return target; }

    internal static unsafe mwboost.exception_detail.clone_base* CloneException01(foundation.core.except.MemoryBlock34* exception)
    { var memory = @new(192ul); bool constructed = false; try { if (memory != null) { var copy = CopyConstruct((foundation.core.except.MemoryBlock34*)memory, exception); constructed = true; return (mwboost.exception_detail.clone_base*)copy; } constructed = true; return null; } finally { if (!constructed) delete(memory, 192ul); } }

    /// <summary>
    /// Reads the message by viewing the block through the IException pointer and asking
    /// GetExceptionWhat. The returned sbyte pointer is passed through untouched, so whatever
    /// lifetime GetExceptionWhat gives it applies to the caller.
    /// </summary>
    internal static unsafe sbyte* ExceptionMessage01(foundation.core.except.MemoryBlock34* exception) => GetExceptionWhat((foundation.core.except.IException*)exception);

    /// <summary>
    /// Identical to CloneException01 except that the copy is built as a MemoryBlock68. The block
    /// size stays 192 bytes for this type too.
    /// </summary>
    internal static unsafe mwboost.exception_detail.clone_base* CloneException02(foundation.core.except.MemoryBlock68* exception)
    { var memory = @new(192ul); bool constructed = false; try { if (memory != null) { var copy = CopyConstruct((foundation.core.except.MemoryBlock68*)memory, exception); constructed = true; return (mwboost.exception_detail.clone_base*)copy; } constructed = true; return null; } finally { if (!constructed) delete(memory, 192ul); } }

    internal static unsafe sbyte* ExceptionMessage02(foundation.core.except.MemoryBlock68* exception) => GetExceptionWhat((foundation.core.except.IException*)exception);

    /// <summary>
    /// Same allocate, copy-construct, free-on-throw sequence, here for MemoryBlock67.
    /// </summary>
    internal static unsafe mwboost.exception_detail.clone_base* CloneException03(foundation.core.except.MemoryBlock67* exception)
    { var memory = @new(192ul); bool constructed = false; try { if (memory != null) { var copy = CopyConstruct((foundation.core.except.MemoryBlock67*)memory, exception); constructed = true; return (mwboost.exception_detail.clone_base*)copy; } constructed = true; return null; } finally { if (!constructed) delete(memory, 192ul); } }

    internal static unsafe sbyte* ExceptionMessage03(foundation.core.except.MemoryBlock67* exception) => GetExceptionWhat((foundation.core.except.IException*)exception);

    internal static unsafe mwboost.exception_detail.clone_base* CloneException04(foundation.core.except.MemoryBlock10* exception)
    { var memory = @new(192ul); bool constructed = false; try { if (memory != null) { var copy = CopyConstruct((foundation.core.except.MemoryBlock10*)memory, exception); constructed = true; return (mwboost.exception_detail.clone_base*)copy; } constructed = true; return null; } finally { if (!constructed) delete(memory, 192ul); } }

    internal static unsafe sbyte* ExceptionMessage04(foundation.core.except.MemoryBlock10* exception) => GetExceptionWhat((foundation.core.except.IException*)exception);

    /// <summary>
    /// Same sequence again for MemoryBlock53. A failed allocation yields null rather than an
    /// exception from this method.
    /// </summary>
    internal static unsafe mwboost.exception_detail.clone_base* CloneException05(foundation.core.except.MemoryBlock53* exception)
    { var memory = @new(192ul); bool constructed = false; try { if (memory != null) { var copy = CopyConstruct((foundation.core.except.MemoryBlock53*)memory, exception); constructed = true; return (mwboost.exception_detail.clone_base*)copy; } constructed = true; return null; } finally { if (!constructed) delete(memory, 192ul); } }

    internal static unsafe sbyte* ExceptionMessage05(foundation.core.except.MemoryBlock53* exception) => GetExceptionWhat((foundation.core.except.IException*)exception);

    /// <summary>
    /// Returns the caller-supplied address unchanged and ignores size and the tag argument. The
    /// storage at _Where already exists, so construction happens in place with no new allocation.
    /// </summary>
    internal static unsafe void* PlacementNew(ulong size, void* _Where, m.__clr_placement_new_t placement) => _Where;

    /// <summary>
    /// Always answers yes, so every client and interface pair is accepted for this class info. The
    /// U1 marshalling sends the bool to native callers as a single byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CanBindClient(dotnetcli.NETClassInfo* classInfo, mcos.COSClient* client, mcos.COSInterface* cosi) => true;

    /// <summary>
    /// Always false: whatever otherClass is, no class is reported as creatable from this class
    /// info.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CanCreateInstanceOf(dotnetcli.NETClassInfo* classInfo, mcos.ObjectHandle otherClass) => false;

    /// <summary>
    /// Always false, so this class info never offers a conversion to otherClass.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CanConvertTo(dotnetcli.NETClassInfo* classInfo, mcos.ObjectHandle otherClass) => false;

    /// <summary>
    /// Every class gets public as its default member access; no per-class lookup is made.
    /// </summary>
    internal static unsafe mcos.MemberAccess GetDefaultMemberAccess(dotnetcli.NETClassInfo* classInfo) => mcos.MemberAccess.Public;

    /// <summary>
    /// Returns the zero value of COSConnectivity rather than a value read from classInfo.
    /// </summary>
    internal static unsafe mcos.COSConnectivity GetConnectivity(dotnetcli.NETClassInfo* classInfo) => default;

    /// <summary>
    /// IsPublicClass and IsNonPublicClass give opposite constant answers. A caller that asks either
    /// one therefore always sees the class as public.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsPublicClass(dotnetcli.NETClassInfo* classInfo) => true;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNonPublicClass(dotnetcli.NETClassInfo* classInfo) => false;

    /// <summary>
    /// Every interface class info is reported as a COM interface class; the argument is not
    /// examined.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsComInterfaceClass(dotnetcli.NETInterfaceClassInfo* classInfo) => true;

    /// <summary>
    /// Builds a new managed string from the pointer that GetStringData returns for mlString. The
    /// result is a managed copy that does not depend on the native buffer, and it is returned typed
    /// as object.
    /// </summary>
    internal static unsafe object ToManagedString(NativeLayouts.jl* mlString) => new string(GetStringData(mlString));

    /// <summary>
    /// Like the other Release methods, this forwards to DestroyMessageId through the BaseMsgID
    /// view. The key's own type adds nothing to its teardown.
    /// </summary>
    internal static unsafe void ReleaseNetClassCreationKey(component_MATLAB.component_NET.catalog_NETConversionMaps.key_ClassCreation* key) { DestroyMessageId((resource_core.BaseMsgID*)key); }

    internal static unsafe void ReleaseNetComConversionKey(component_MATLAB.component_NET.catalog_NetConversion.key_COMConversion* key) { DestroyMessageId((resource_core.BaseMsgID*)key); }

    /// <summary>
    /// The converter argument is not consulted. result is initialized from the pointer held by
    /// value, and the same result pointer is returned so the call can be used as an expression.
    /// </summary>
    internal static unsafe mcos.COSValue* ConvertStringToCosValue(dotnetcli.StringConverter* converter, mcos.COSValue* result, mcos.COSValue value) { InitCosValue(result, GetCosValuePointer(value)); return result; }

    internal static unsafe void ReleaseNetStringConversionKey(component_MATLAB.component_NET.catalog_NetConversion.key_StringConversion* key) { DestroyMessageId((resource_core.BaseMsgID*)key); }

    /// <summary>
    /// Same body as ConvertStringToCosValue: char arrays take the identical pass-through route into
    /// result.
    /// </summary>
    internal static unsafe mcos.COSValue* ConvertCharArrayToCosValue(dotnetcli.CharArrayConverter* converter, mcos.COSValue* result, mcos.COSValue value) { InitCosValue(result, GetCosValuePointer(value)); return result; }

    internal static unsafe void ReleaseNetCharArrayConversionKey(component_MATLAB.component_NET.catalog_NetConversion.key_CharArrayConversion* key) { DestroyMessageId((resource_core.BaseMsgID*)key); }

    internal static unsafe void ReleaseNetDecimalConversionKey(component_MATLAB.component_NET.catalog_NetConversion.key_DecimalConversion* key) { DestroyMessageId((resource_core.BaseMsgID*)key); }

    /// <summary>
    /// Error records such as ArrayConversionError are released exactly like keys, which requires
    /// them to be addressable as BaseMsgID.
    /// </summary>
    internal static unsafe void ReleaseArrayConversionError(MATLAB.NET.ArrayConversionError* error) { DestroyMessageId((resource_core.BaseMsgID*)error); }

    internal static unsafe void ReleaseNetObjectConversionKey(component_MATLAB.component_NET.catalog_NetConversion.key_ObjectConversion* key) { DestroyMessageId((resource_core.BaseMsgID*)key); }

    /// <summary>
    /// Destroys the converter's contents in place through its COSTypeConversion view. The
    /// converter's memory itself is not freed by this method.
    /// </summary>
    internal static unsafe void ResetStringArrayConverter(dotnetcli.StringArrayConverter* converter) { Destroy((mcos.COSTypeConversion*)converter); }

    internal static unsafe void ReleaseNetStringArrayConversionKey(component_MATLAB.component_NET.catalog_NetConversion.key_StringArrayConversion* key) { DestroyMessageId((resource_core.BaseMsgID*)key); }

    internal static unsafe void ResetObjectArrayConverter(dotnetcli.ObjectArrayConverter* converter) { Destroy((mcos.COSTypeConversion*)converter); }

    internal static unsafe void ReleaseNetObjectArrayConversionKey(component_MATLAB.component_NET.catalog_NetConversion.key_ObjectArrayConversion* key) { DestroyMessageId((resource_core.BaseMsgID*)key); }

    internal static unsafe void ReleaseNetArrayTypeConversionKey(component_MATLAB.component_NET.catalog_NetConversion.key_ArrayTypeConversion* key) { DestroyMessageId((resource_core.BaseMsgID*)key); }

    internal static unsafe void ReleaseNetDelegateConversionKey(component_MATLAB.component_NET.catalog_NetConversion.key_DelegateConversion* key) { DestroyMessageId((resource_core.BaseMsgID*)key); }

    /// <summary>
    /// Same in-place teardown as the other converter Reset methods; the dictionary converter gets
    /// no extra cleanup of its own.
    /// </summary>
    internal static unsafe void ResetDictionaryConverter(dotnetcli.DictionaryConverter* converter) { Destroy((mcos.COSTypeConversion*)converter); }

    internal static unsafe void ReleaseNetDictionaryConversionKey(component_MATLAB.component_NET.catalog_NetConversion.key_DictionaryConversion* key) { DestroyMessageId((resource_core.BaseMsgID*)key); }

    /// <summary>
    /// Despite the Reset name, this runs the no-argument Construct overload on the container viewed
    /// as NativeLayouts.apq. It then returns the same pointer.
    /// </summary>
    internal static unsafe NativeLayouts.Block8Bytes45* ResetContainer(NativeLayouts.Block8Bytes45* container) { Construct((NativeLayouts.apq*)container); return container; }

    internal static unsafe void ReleaseNetInvalidCellElementKey(component_MATLAB.component_NET.catalog_NetConversion.key_InvalidCellElement* key) { DestroyMessageId((resource_core.BaseMsgID*)key); }

    internal static unsafe void ReleaseNetUnsupportedCellElementKey(component_MATLAB.component_NET.catalog_NetConversion.key_UnsupportedCellElement* key) { DestroyMessageId((resource_core.BaseMsgID*)key); }

    /// <summary>
    /// Writes element into dstArr at position i of its flattening, so a single flat index can fill
    /// an array of any rank through Array.SetValue. For a 2-by-3 array and i = 4: j = 1 gives
    /// subs[1] = 4 % 3 = 1 and i = 1; then j = 0 gives subs[0] = 1 % 2 = 1 and i = 0. The element
    /// lands at [1, 1], which is 1 * 3 + 1 = 4.
    /// </summary>
    internal static void SetElementByLinearIndex(Array dstArr, object element, int i)
    {
        // Split the linear subscript into multi-dimensional subscripts,
        // with the last dimension varying fastest.
        var subs = new int[dstArr.Rank];
        // Walking from the last dimension down peels off the fastest-moving subscript first. After
        // each pass, i holds the index into the dimensions that are still unprocessed.
        for (var j = dstArr.Rank - 1; j >= 0; j--)
        {
            // The length serves as both modulus and divisor, so every dimension must be nonzero. A
            // zero-length dimension would make the modulo throw DivideByZeroException.
            var temp = dstArr.GetLength(j);
            subs[j] = i % temp;
            i /= temp;
        }
        // SetValue needs one subscript per dimension, which is why subs has Rank entries. For a
        // rank-1 array the loop runs once and subs[0] is i % Length. SetValue throws if element
        // cannot be stored as the array's element type.
        dstArr.SetValue(element, subs);
    }

    internal static unsafe void ReleaseObjectCreationError(MATLAB.NET.ObjectCreationError* error) { DestroyMessageId((resource_core.BaseMsgID*)error); }

    /// <summary>
    /// ConvertToMxArray and ConvertToMxArrayChecked both hand every argument unchanged to
    /// ConvertArrayForNetType. They differ only in the trailing flag, which is false here and true
    /// in the Checked variant.
    /// </summary>
    internal static unsafe mxArray_tag* ConvertToMxArray(mxArray_tag* src, ulong numSrcDims, NativeLayouts.StreamBuffer* typeName, NativeLayouts.kt* outDims) => ConvertArrayForNetType(src, numSrcDims, typeName, outDims, false);

    /// <summary>
    /// Passing true in the trailing flag is the only difference from ConvertToMxArray.
    /// </summary>
    internal static unsafe mxArray_tag* ConvertToMxArrayChecked(mxArray_tag* src, ulong numSrcDims, NativeLayouts.StreamBuffer* typeName, NativeLayouts.kt* outDims) => ConvertArrayForNetType(src, numSrcDims, typeName, outDims, true);

    /// <summary>
    /// Constructs sequence from first and last by calling the range overload of Construct on its
    /// NativeLayouts.apq view. It returns sequence for chaining.
    /// </summary>
    internal static unsafe NativeLayouts.Block8Bytes61* AssignSequenceRange(NativeLayouts.Block8Bytes61* sequence, NativeLayouts.apv* first, NativeLayouts.apw* last) { Construct((NativeLayouts.apq*)sequence, (NativeLayouts.apv*)first, (NativeLayouts.apw*)last); return sequence; }

    /// <summary>
    /// Forwards count and proxy to the Construct overload for NativeLayouts.apt. Because count is
    /// passed by pointer, it must point at a readable value for the duration of the call.
    /// </summary>
    internal static unsafe NativeLayouts.apo* AssignSizedContainer(NativeLayouts.apo* container, ulong* count, NativeLayouts._Container_base0* proxy) { Construct((NativeLayouts.apt*)container, (ulong*)count, (NativeLayouts._Container_base0*)proxy); return container; }

    /// <summary>
    /// Applies the same range construction as AssignSequenceRange to a Block8Bytes45 container,
    /// using the NativeLayouts.apq view that ResetContainer also uses.
    /// </summary>
    internal static unsafe NativeLayouts.Block8Bytes45* AssignContainerRange(NativeLayouts.Block8Bytes45* container, NativeLayouts.apv* first, NativeLayouts.apw* last) { Construct((NativeLayouts.apq*)container, (NativeLayouts.apv*)first, (NativeLayouts.apw*)last); return container; }

    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe NativeLayouts.alp* AssignIterator(NativeLayouts.alp* target, NativeLayouts.alp* source) => target;

    /// <summary>
    /// Destroys the node through its NativeLayouts.aqh view without freeing the node's memory.
    /// </summary>
    internal static unsafe void ResetListNode(NativeLayouts.aqj* node) { Destroy((NativeLayouts.aqh*)node); }

    /// <summary>
    /// Always destroys the object's contents through its StreamBuffer view, and frees the 40-byte
    /// block only when bit 0 of flags is set. With flags = 0 the storage stays allocated for its
    /// owner; with flags = 1 it goes to delete. The obj pointer is returned in both cases.
    /// </summary>
    internal static unsafe void* DestroyStdObject(NativeLayouts.app* obj, uint flags)
    { Destroy((NativeLayouts.StreamBuffer*)obj); if ((flags & 1) != 0) delete((void*)obj, 40ul); return (void*)obj; }

    /// <summary>
    /// Same teardown as DestroyStdObject with flags = 0: the contents are destroyed and the storage
    /// is left in place.
    /// </summary>
    internal static unsafe void FinalizeStdObject(NativeLayouts.app* obj) { Destroy((NativeLayouts.StreamBuffer*)obj); }

    /// <summary>
    /// The Assign methods from here on share one pattern: view target and source as BaseMsgID, let
    /// AssignMessageId copy, and return target. Each one has a matching Release method above for
    /// the same key type.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe component_MATLAB.component_NET.catalog_NETConversionMaps.key_ClassCreation* AssignNetClassCreationKey(component_MATLAB.component_NET.catalog_NETConversionMaps.key_ClassCreation* target, component_MATLAB.component_NET.catalog_NETConversionMaps.key_ClassCreation* source) { AssignMessageId((resource_core.BaseMsgID*)target, (resource_core.BaseMsgID*)source); return target; }

    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe component_MATLAB.component_NET.catalog_NetConversion.key_COMConversion* AssignNetComConversionKey(component_MATLAB.component_NET.catalog_NetConversion.key_COMConversion* target, component_MATLAB.component_NET.catalog_NetConversion.key_COMConversion* source) { AssignMessageId((resource_core.BaseMsgID*)target, (resource_core.BaseMsgID*)source); return target; }

    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe component_MATLAB.component_NET.catalog_NetConversion.key_StringConversion* AssignNetStringConversionKey(component_MATLAB.component_NET.catalog_NetConversion.key_StringConversion* target, component_MATLAB.component_NET.catalog_NetConversion.key_StringConversion* source) { AssignMessageId((resource_core.BaseMsgID*)target, (resource_core.BaseMsgID*)source); return target; }

    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe component_MATLAB.component_NET.catalog_NetConversion.key_CharArrayConversion* AssignNetCharArrayConversionKey(component_MATLAB.component_NET.catalog_NetConversion.key_CharArrayConversion* target, component_MATLAB.component_NET.catalog_NetConversion.key_CharArrayConversion* source) { AssignMessageId((resource_core.BaseMsgID*)target, (resource_core.BaseMsgID*)source); return target; }

    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe component_MATLAB.component_NET.catalog_NetConversion.key_DecimalConversion* AssignNetDecimalConversionKey(component_MATLAB.component_NET.catalog_NetConversion.key_DecimalConversion* target, component_MATLAB.component_NET.catalog_NetConversion.key_DecimalConversion* source) { AssignMessageId((resource_core.BaseMsgID*)target, (resource_core.BaseMsgID*)source); return target; }

    /// <summary>
    /// Error records are assigned through the same BaseMsgID copy as the catalog keys, mirroring
    /// ReleaseArrayConversionError.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe MATLAB.NET.ArrayConversionError* AssignArrayConversionError(MATLAB.NET.ArrayConversionError* target, MATLAB.NET.ArrayConversionError* source) { AssignMessageId((resource_core.BaseMsgID*)target, (resource_core.BaseMsgID*)source); return target; }

    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe component_MATLAB.component_NET.catalog_NetConversion.key_ObjectConversion* AssignNetObjectConversionKey(component_MATLAB.component_NET.catalog_NetConversion.key_ObjectConversion* target, component_MATLAB.component_NET.catalog_NetConversion.key_ObjectConversion* source) { AssignMessageId((resource_core.BaseMsgID*)target, (resource_core.BaseMsgID*)source); return target; }

    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe component_MATLAB.component_NET.catalog_NetConversion.key_StringArrayConversion* AssignNetStringArrayConversionKey(component_MATLAB.component_NET.catalog_NetConversion.key_StringArrayConversion* target, component_MATLAB.component_NET.catalog_NetConversion.key_StringArrayConversion* source) { AssignMessageId((resource_core.BaseMsgID*)target, (resource_core.BaseMsgID*)source); return target; }

    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe component_MATLAB.component_NET.catalog_NetConversion.key_ObjectArrayConversion* AssignNetObjectArrayConversionKey(component_MATLAB.component_NET.catalog_NetConversion.key_ObjectArrayConversion* target, component_MATLAB.component_NET.catalog_NetConversion.key_ObjectArrayConversion* source) { AssignMessageId((resource_core.BaseMsgID*)target, (resource_core.BaseMsgID*)source); return target; }

    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe component_MATLAB.component_NET.catalog_NetConversion.key_ArrayTypeConversion* AssignNetArrayTypeConversionKey(component_MATLAB.component_NET.catalog_NetConversion.key_ArrayTypeConversion* target, component_MATLAB.component_NET.catalog_NetConversion.key_ArrayTypeConversion* source) { AssignMessageId((resource_core.BaseMsgID*)target, (resource_core.BaseMsgID*)source); return target; }

    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe component_MATLAB.component_NET.catalog_NetConversion.key_DelegateConversion* AssignNetDelegateConversionKey(component_MATLAB.component_NET.catalog_NetConversion.key_DelegateConversion* target, component_MATLAB.component_NET.catalog_NetConversion.key_DelegateConversion* source) { AssignMessageId((resource_core.BaseMsgID*)target, (resource_core.BaseMsgID*)source); return target; }

    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe component_MATLAB.component_NET.catalog_NetConversion.key_DictionaryConversion* AssignNetDictionaryConversionKey(component_MATLAB.component_NET.catalog_NetConversion.key_DictionaryConversion* target, component_MATLAB.component_NET.catalog_NetConversion.key_DictionaryConversion* source) { AssignMessageId((resource_core.BaseMsgID*)target, (resource_core.BaseMsgID*)source); return target; }

    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe component_MATLAB.component_NET.catalog_NetConversion.key_InvalidCellElement* AssignNetInvalidCellElementKey(component_MATLAB.component_NET.catalog_NetConversion.key_InvalidCellElement* target, component_MATLAB.component_NET.catalog_NetConversion.key_InvalidCellElement* source) { AssignMessageId((resource_core.BaseMsgID*)target, (resource_core.BaseMsgID*)source); return target; }

    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe component_MATLAB.component_NET.catalog_NetConversion.key_UnsupportedCellElement* AssignNetUnsupportedCellElementKey(component_MATLAB.component_NET.catalog_NetConversion.key_UnsupportedCellElement* target, component_MATLAB.component_NET.catalog_NetConversion.key_UnsupportedCellElement* source) { AssignMessageId((resource_core.BaseMsgID*)target, (resource_core.BaseMsgID*)source); return target; }

    /// <summary>
    /// ObjectCreationError pairs with ReleaseObjectCreationError in the same way that the catalog
    /// keys pair with their Release methods.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe MATLAB.NET.ObjectCreationError* AssignObjectCreationError(MATLAB.NET.ObjectCreationError* target, MATLAB.NET.ObjectCreationError* source) { AssignMessageId((resource_core.BaseMsgID*)target, (resource_core.BaseMsgID*)source); return target; }

    /// <summary>
    /// CloneException06 through CloneException20 repeat the CloneException01 sequence for further
    /// exception types. A failed allocation yields null, and a throwing copy frees the 192 bytes
    /// before the exception continues.
    /// </summary>
    internal static unsafe mwboost.exception_detail.clone_base* CloneException06(foundation.core.except.MemoryBlock02* exception)
    { var memory = @new(192ul); bool constructed = false; try { if (memory != null) { var copy = CopyConstruct((foundation.core.except.MemoryBlock02*)memory, exception); constructed = true; return (mwboost.exception_detail.clone_base*)copy; } constructed = true; return null; } finally { if (!constructed) delete(memory, 192ul); } }

    /// <summary>
    /// Message lookup is the same IException view for every type, so a change to how the text is
    /// fetched belongs in GetExceptionWhat.
    /// </summary>
    internal static unsafe sbyte* ExceptionMessage06(foundation.core.except.MemoryBlock02* exception) => GetExceptionWhat((foundation.core.except.IException*)exception);

    internal static unsafe mwboost.exception_detail.clone_base* CloneException07(foundation.core.except.MemoryBlock91* exception)
    { var memory = @new(192ul); bool constructed = false; try { if (memory != null) { var copy = CopyConstruct((foundation.core.except.MemoryBlock91*)memory, exception); constructed = true; return (mwboost.exception_detail.clone_base*)copy; } constructed = true; return null; } finally { if (!constructed) delete(memory, 192ul); } }

    internal static unsafe sbyte* ExceptionMessage07(foundation.core.except.MemoryBlock91* exception) => GetExceptionWhat((foundation.core.except.IException*)exception);

    internal static unsafe mwboost.exception_detail.clone_base* CloneException08(foundation.core.except.MemoryBlock82* exception)
    { var memory = @new(192ul); bool constructed = false; try { if (memory != null) { var copy = CopyConstruct((foundation.core.except.MemoryBlock82*)memory, exception); constructed = true; return (mwboost.exception_detail.clone_base*)copy; } constructed = true; return null; } finally { if (!constructed) delete(memory, 192ul); } }

    internal static unsafe sbyte* ExceptionMessage08(foundation.core.except.MemoryBlock82* exception) => GetExceptionWhat((foundation.core.except.IException*)exception);

    internal static unsafe mwboost.exception_detail.clone_base* CloneException09(foundation.core.except.MemoryBlock78* exception)
    { var memory = @new(192ul); bool constructed = false; try { if (memory != null) { var copy = CopyConstruct((foundation.core.except.MemoryBlock78*)memory, exception); constructed = true; return (mwboost.exception_detail.clone_base*)copy; } constructed = true; return null; } finally { if (!constructed) delete(memory, 192ul); } }

    internal static unsafe sbyte* ExceptionMessage09(foundation.core.except.MemoryBlock78* exception) => GetExceptionWhat((foundation.core.except.IException*)exception);

    internal static unsafe mwboost.exception_detail.clone_base* CloneException10(foundation.core.except.MemoryBlock77* exception)
    { var memory = @new(192ul); bool constructed = false; try { if (memory != null) { var copy = CopyConstruct((foundation.core.except.MemoryBlock77*)memory, exception); constructed = true; return (mwboost.exception_detail.clone_base*)copy; } constructed = true; return null; } finally { if (!constructed) delete(memory, 192ul); } }

    internal static unsafe sbyte* ExceptionMessage10(foundation.core.except.MemoryBlock77* exception) => GetExceptionWhat((foundation.core.except.IException*)exception);

    internal static unsafe mwboost.exception_detail.clone_base* CloneException11(foundation.core.except.MemoryBlock72* exception)
    { var memory = @new(192ul); bool constructed = false; try { if (memory != null) { var copy = CopyConstruct((foundation.core.except.MemoryBlock72*)memory, exception); constructed = true; return (mwboost.exception_detail.clone_base*)copy; } constructed = true; return null; } finally { if (!constructed) delete(memory, 192ul); } }

    internal static unsafe sbyte* ExceptionMessage11(foundation.core.except.MemoryBlock72* exception) => GetExceptionWhat((foundation.core.except.IException*)exception);

    internal static unsafe mwboost.exception_detail.clone_base* CloneException12(foundation.core.except.MemoryBlock86* exception)
    { var memory = @new(192ul); bool constructed = false; try { if (memory != null) { var copy = CopyConstruct((foundation.core.except.MemoryBlock86*)memory, exception); constructed = true; return (mwboost.exception_detail.clone_base*)copy; } constructed = true; return null; } finally { if (!constructed) delete(memory, 192ul); } }

    internal static unsafe sbyte* ExceptionMessage12(foundation.core.except.MemoryBlock86* exception) => GetExceptionWhat((foundation.core.except.IException*)exception);

    internal static unsafe mwboost.exception_detail.clone_base* CloneException13(foundation.core.except.MemoryBlock88* exception)
    { var memory = @new(192ul); bool constructed = false; try { if (memory != null) { var copy = CopyConstruct((foundation.core.except.MemoryBlock88*)memory, exception); constructed = true; return (mwboost.exception_detail.clone_base*)copy; } constructed = true; return null; } finally { if (!constructed) delete(memory, 192ul); } }

    internal static unsafe sbyte* ExceptionMessage13(foundation.core.except.MemoryBlock88* exception) => GetExceptionWhat((foundation.core.except.IException*)exception);

    internal static unsafe mwboost.exception_detail.clone_base* CloneException14(foundation.core.except.MemoryBlock87* exception)
    { var memory = @new(192ul); bool constructed = false; try { if (memory != null) { var copy = CopyConstruct((foundation.core.except.MemoryBlock87*)memory, exception); constructed = true; return (mwboost.exception_detail.clone_base*)copy; } constructed = true; return null; } finally { if (!constructed) delete(memory, 192ul); } }

    internal static unsafe sbyte* ExceptionMessage14(foundation.core.except.MemoryBlock87* exception) => GetExceptionWhat((foundation.core.except.IException*)exception);

    /// <summary>
    /// ExceptionType15 goes through the same 192-byte allocation as the MemoryBlock types around
    /// it.
    /// </summary>
    internal static unsafe mwboost.exception_detail.clone_base* CloneException15(foundation.core.except.ExceptionType15* exception)
    { var memory = @new(192ul); bool constructed = false; try { if (memory != null) { var copy = CopyConstruct((foundation.core.except.ExceptionType15*)memory, exception); constructed = true; return (mwboost.exception_detail.clone_base*)copy; } constructed = true; return null; } finally { if (!constructed) delete(memory, 192ul); } }

    internal static unsafe sbyte* ExceptionMessage15(foundation.core.except.ExceptionType15* exception) => GetExceptionWhat((foundation.core.except.IException*)exception);

    internal static unsafe mwboost.exception_detail.clone_base* CloneException16(foundation.core.except.MemoryBlock76* exception)
    { var memory = @new(192ul); bool constructed = false; try { if (memory != null) { var copy = CopyConstruct((foundation.core.except.MemoryBlock76*)memory, exception); constructed = true; return (mwboost.exception_detail.clone_base*)copy; } constructed = true; return null; } finally { if (!constructed) delete(memory, 192ul); } }

    internal static unsafe sbyte* ExceptionMessage16(foundation.core.except.MemoryBlock76* exception) => GetExceptionWhat((foundation.core.except.IException*)exception);

    internal static unsafe mwboost.exception_detail.clone_base* CloneException17(foundation.core.except.MemoryBlock74* exception)
    { var memory = @new(192ul); bool constructed = false; try { if (memory != null) { var copy = CopyConstruct((foundation.core.except.MemoryBlock74*)memory, exception); constructed = true; return (mwboost.exception_detail.clone_base*)copy; } constructed = true; return null; } finally { if (!constructed) delete(memory, 192ul); } }

    internal static unsafe sbyte* ExceptionMessage17(foundation.core.except.MemoryBlock74* exception) => GetExceptionWhat((foundation.core.except.IException*)exception);

    internal static unsafe mwboost.exception_detail.clone_base* CloneException18(foundation.core.except.MemoryBlock89* exception)
    { var memory = @new(192ul); bool constructed = false; try { if (memory != null) { var copy = CopyConstruct((foundation.core.except.MemoryBlock89*)memory, exception); constructed = true; return (mwboost.exception_detail.clone_base*)copy; } constructed = true; return null; } finally { if (!constructed) delete(memory, 192ul); } }

    internal static unsafe sbyte* ExceptionMessage18(foundation.core.except.MemoryBlock89* exception) => GetExceptionWhat((foundation.core.except.IException*)exception);

    internal static unsafe mwboost.exception_detail.clone_base* CloneException19(foundation.core.except.MemoryBlock73* exception)
    { var memory = @new(192ul); bool constructed = false; try { if (memory != null) { var copy = CopyConstruct((foundation.core.except.MemoryBlock73*)memory, exception); constructed = true; return (mwboost.exception_detail.clone_base*)copy; } constructed = true; return null; } finally { if (!constructed) delete(memory, 192ul); } }

    internal static unsafe sbyte* ExceptionMessage19(foundation.core.except.MemoryBlock73* exception) => GetExceptionWhat((foundation.core.except.IException*)exception);

    internal static unsafe mwboost.exception_detail.clone_base* CloneException20(foundation.core.except.MemoryBlock69* exception)
    { var memory = @new(192ul); bool constructed = false; try { if (memory != null) { var copy = CopyConstruct((foundation.core.except.MemoryBlock69*)memory, exception); constructed = true; return (mwboost.exception_detail.clone_base*)copy; } constructed = true; return null; } finally { if (!constructed) delete(memory, 192ul); } }

    internal static unsafe sbyte* ExceptionMessage20(foundation.core.except.MemoryBlock69* exception) => GetExceptionWhat((foundation.core.except.IException*)exception);

    /// <summary>
    /// Hands back the same pointer it was given and performs no copy.
    /// </summary>
    internal static unsafe NativeLayouts.qf* ReturnStdQf(NativeLayouts.qf* value) => value;

    /// <summary>
    /// Has the same in-place contract as PlacementNew. Only the type of the tag parameter differs,
    /// so the caller's tag type selects the overload.
    /// </summary>
    internal static unsafe void* PlacementNewBoost(ulong size, void* _Where, k.__clr_placement_new_t placement) => _Where;

    /// <summary>
    /// CLRException records are released through DestroyMessageId like the message keys.
    /// </summary>
    internal static unsafe void ReleaseClrException(MATLAB.NET.CLRException* exception) { DestroyMessageId((resource_core.BaseMsgID*)exception); }

    /// <summary>
    /// Each ConvertTo method fixes one mxClassID and delegates to ConvertClass. The eleven wrappers
    /// cover double, single, the eight integer classes and logical.
    /// </summary>
    internal static unsafe mxArray_tag* ConvertToDouble(mxArray_tag* src) => ConvertClass(src, mxClassID.mxDOUBLE_CLASS);

    internal static unsafe mxArray_tag* ConvertToSingle(mxArray_tag* src) => ConvertClass(src, mxClassID.mxSINGLE_CLASS);

    /// <summary>
    /// Integer targets come in signed and unsigned pairs for 64, 32, 16 and 8 bits, and each has
    /// its own mxClassID value.
    /// </summary>
    internal static unsafe mxArray_tag* ConvertToInt64(mxArray_tag* src) => ConvertClass(src, mxClassID.mxINT64_CLASS);

    internal static unsafe mxArray_tag* ConvertToUInt64(mxArray_tag* src) => ConvertClass(src, mxClassID.mxUINT64_CLASS);

    internal static unsafe mxArray_tag* ConvertToInt32(mxArray_tag* src) => ConvertClass(src, mxClassID.mxINT32_CLASS);

    internal static unsafe mxArray_tag* ConvertToUInt32(mxArray_tag* src) => ConvertClass(src, mxClassID.mxUINT32_CLASS);

    internal static unsafe mxArray_tag* ConvertToInt16(mxArray_tag* src) => ConvertClass(src, mxClassID.mxINT16_CLASS);

    internal static unsafe mxArray_tag* ConvertToUInt16(mxArray_tag* src) => ConvertClass(src, mxClassID.mxUINT16_CLASS);

    internal static unsafe mxArray_tag* ConvertToInt8(mxArray_tag* src) => ConvertClass(src, mxClassID.mxINT8_CLASS);

    internal static unsafe mxArray_tag* ConvertToUInt8(mxArray_tag* src) => ConvertClass(src, mxClassID.mxUINT8_CLASS);

    /// <summary>
    /// Logical is the only non-numeric class among these targets.
    /// </summary>
    internal static unsafe mxArray_tag* ConvertToLogical(mxArray_tag* src) => ConvertClass(src, mxClassID.mxLOGICAL_CLASS);

    /// <summary>
    /// Same clone sequence as CloneException01, here for ExceptionType21.
    /// </summary>
    internal static unsafe mwboost.exception_detail.clone_base* CloneException21(foundation.core.except.ExceptionType21* exception)
    { var memory = @new(192ul); bool constructed = false; try { if (memory != null) { var copy = CopyConstruct((foundation.core.except.ExceptionType21*)memory, exception); constructed = true; return (mwboost.exception_detail.clone_base*)copy; } constructed = true; return null; } finally { if (!constructed) delete(memory, 192ul); } }

    internal static unsafe sbyte* ExceptionMessage21(foundation.core.except.ExceptionType21* exception) => GetExceptionWhat((foundation.core.except.IException*)exception);

    /// <summary>
    /// The last clone helper: ExceptionType22 also gets the 192-byte block, a null result on failed
    /// allocation, and the free-on-throw cleanup.
    /// </summary>
    internal static unsafe mwboost.exception_detail.clone_base* CloneException22(foundation.core.except.ExceptionType22* exception)
    { var memory = @new(192ul); bool constructed = false; try { if (memory != null) { var copy = CopyConstruct((foundation.core.except.ExceptionType22*)memory, exception); constructed = true; return (mwboost.exception_detail.clone_base*)copy; } constructed = true; return null; } finally { if (!constructed) delete(memory, 192ul); } }

    /// <summary>
    /// Reads the text through the IException view like every other ExceptionMessage method.
    /// </summary>
    internal static unsafe sbyte* ExceptionMessage22(foundation.core.except.ExceptionType22* exception) => GetExceptionWhat((foundation.core.except.IException*)exception);
}

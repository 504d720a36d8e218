// The native struct and enum types that the module's code names, declared as this project's own: opaque empty
// structs (the code only passes pointers to them) and enums with the members the code uses. Namespaces as the
// files write them; a type the files name unqualified stands in the global namespace, or in a namespace that a
// file imports and that would otherwise be empty. The three by-value types that carry a native value (a pointer-sized
// iterator, handle or value slot) have that size.
using System.Runtime.InteropServices;

internal struct __utFreeDestructor { }
internal struct _RTL_CRITICAL_SECTION { }
internal struct bjv { }
internal struct bkj { }
internal struct Block16Bytes12 { }
internal struct Block24Bytes01 { }
internal struct Block8Bytes48 { }
internal struct Block8Bytes64 { }
internal struct bls { }
internal struct bnd { }
internal struct boost_container_new_t { }
internal struct bqk { }
internal struct bqn { }
internal struct brp { }
internal struct brs { }
internal struct bsg { }
internal struct bsj { }
internal struct bsm { }
internal struct bsx { }
internal struct bta { }
internal struct btb { }
internal struct btd { }
internal struct btv { }
internal struct bub { }
internal struct buf { }
internal struct bug { }
internal struct bun { }
internal struct buo { }
internal struct bup { }
internal struct buq { }
internal struct bus { }
internal struct buw { }
internal struct cjd { }
internal struct cje { }
internal struct CLRCrash { }
internal struct DetailBlob11 { }
internal struct DetailBlob12 { }
internal struct DetailBlob13 { }
internal struct DetailBlob14 { }
internal struct DetailBlob15 { }
internal struct ExceptionPayloadH { }
internal struct ExceptionPayloadI { }
internal struct ExceptionPayloadJ { }
internal struct ExceptionPayloadK { }
// C++/CLI's gcroot<T>: a native slot holding a GCHandle to a managed T.
internal struct gcroot<T> { }
internal struct GetPackageError { }
internal struct MemoryBlock36 { }
internal struct MemoryBlock37 { }
internal struct MemoryBlock38 { }
internal struct MemoryBlock39 { }
internal struct MemoryBlock40 { }
internal struct MemoryBlock42 { }
internal struct MemoryBlock64 { }
internal struct Mprotected_mxArray { }
public struct mxArray_tag { }
internal struct NETConstructor { }
internal struct NETCoreGACError { }
internal struct NETCoreGenericError { }
internal struct NETExceptionMessage { }
internal struct NETInterfaceImplClassInfo { }
internal struct NETInterfaceImplPrivateCtor { }
internal struct ReferenceSlot { }
internal struct SECURITY { }
internal struct StreamIterator { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StreamPosition { }
internal struct TYPELOAD_ERR { }

namespace aa
{
    internal struct __clr_placement_new_t { }
}

namespace ac
{
    internal struct __clr_placement_new_t { }
}

namespace AdapterUnit
{
    internal struct __clr_placement_new_t { }
}

namespace ae
{
    internal struct __clr_placement_new_t { }
}

namespace ag
{
    internal struct __clr_placement_new_t { }
}

namespace ah
{
    internal struct __clr_placement_new_t { }
}

namespace ai
{
    internal struct __clr_placement_new_t { }
}

namespace aq
{
    internal struct __clr_placement_new_t { }
}

namespace AssemblyUnit
{
    internal struct __clr_placement_new_t { }
}

namespace az
{
    internal struct __clr_placement_new_t { }
}

namespace ba
{
    internal struct __clr_placement_new_t { }
}

namespace bru
{
    internal struct invocation_state { }
}

namespace component_MATLAB.component_NET.catalog_AddAssembly
{
    internal struct key_AddAssembly { }
    internal struct key_EmptyAssemblyName { }
    internal struct key_GACLoadError { }
    internal struct key_InvalidAssemblyName { }
    internal struct key_LoadError { }
    internal struct key_nameConflict { }
    internal struct key_NetCoreShortNameLoadError { }
    internal struct key_TypeError { }
}

namespace component_MATLAB.component_NET.catalog_CLRException
{
    internal struct key_CloneObject { }
    internal struct key_FieldGet { }
    internal struct key_FieldSet { }
    internal struct key_InvokeGenericMethod { }
    internal struct key_MethodInvoke { }
    internal struct key_PropertyGet { }
    internal struct key_PropertySet { }
}

namespace component_MATLAB.component_NET.catalog_InvokeGenericMethod
{
    internal struct key_NonStatic { }
    internal struct key_Static { }
}

namespace component_MATLAB.component_NET.catalog_NamespaceProcessor
{
    internal struct NAMESPACE_ERR { }
    internal struct NONAMESPACE { }
}

namespace component_MATLAB.component_NET.catalog_NETCOMConstructor
{
    internal struct key_InvalidType { }
}

namespace component_MATLAB.component_NET.catalog_NetConversion
{
    internal struct key_ArrayTypeConversion { }
    internal struct key_CharArrayConversion { }
    internal struct key_COMConversion { }
    internal struct key_CouldNotFindNetType { }
    internal struct key_DecimalConversion { }
    internal struct key_DelegateConversion { }
    internal struct key_DictionaryConversion { }
    internal struct key_DictionaryKeysMustBeSameType { }
    internal struct key_DictionaryNotConfigured { }
    internal struct key_DictionaryValuesMustBeSameType { }
    internal struct key_InvalidCellElement { }
    internal struct key_NonRectJaggedArray { }
    internal struct key_NullableConversion { }
    internal struct key_NullableTypeConversion { }
    internal struct key_ObjectArrayConversion { }
    internal struct key_ObjectConversion { }
    internal struct key_StringArrayConversion { }
    internal struct key_StringConversion { }
    internal struct key_UndefinedConversion { }
    internal struct key_UnsupportedCellElement { }
}

namespace component_MATLAB.component_NET.catalog_NETConversionMaps
{
    internal struct key_ClassCreation { }
}

namespace ContainerUnit
{
    internal struct __clr_placement_new_t { }
}

namespace coretypes.array
{
    internal struct jr { }
}

namespace coretypes.array.detail.bn.__l2
{
    internal struct ew { }
}

namespace cppcompat.detail.span
{
    internal struct gd { }
}

namespace dotnetcli
{
    internal struct CharArrayConverter { }
    internal struct DictionaryConverter { }
    internal struct MethodSignatureMap { }
    internal struct NETAssemblyMethodInfo { }
    internal struct NETCellConverterMethod { }
    internal struct NETClassInfo { }
    internal struct NETDisplayMethod { }
    internal struct NETField { }
    internal struct NETInterfaceClassInfo { }
    internal struct NETKeyHashMethod { }
    internal struct NETKeyMatchMethod { }
    internal struct NETPropInfo { }
    internal struct NETTypeObject { }
    internal struct NETValueObjectProperty { }
    internal struct ObjectArrayConverter { }
    internal struct StringArrayConverter { }
    internal struct StringConverter { }
}

namespace ExceptionUnit
{
    internal struct __clr_placement_new_t { }
}

namespace fl.filesystem
{
    internal struct FilesystemError { }
    internal struct SystemError { }
}

namespace foundation.core.except
{
    internal struct CastError { }
    internal struct cjr { }
    internal struct clj { }
    internal struct ConversionError { }
    internal struct ExceptionBlock1 { }
    internal struct ExceptionBlock2 { }
    internal struct ExceptionBlock3 { }
    internal struct ExceptionBlock4 { }
    internal struct ExceptionBlock5 { }
    internal struct ExceptionRecord01 { }
    internal struct ExceptionRecord09 { }
    internal struct ExceptionRecord105 { }
    internal struct ExceptionRecord106 { }
    internal struct ExceptionRecord107 { }
    internal struct ExceptionRecord11 { }
    internal struct ExceptionRecord112 { }
    internal struct ExceptionRecord14 { }
    internal struct ExceptionRecord15 { }
    internal struct ExceptionRecord22 { }
    internal struct ExceptionRecord23 { }
    internal struct ExceptionRecord29 { }
    internal struct ExceptionRecord31 { }
    internal struct ExceptionRecord33 { }
    internal struct ExceptionRecord35 { }
    internal struct ExceptionRecord36 { }
    internal struct ExceptionRecord37 { }
    internal struct ExceptionRecord38 { }
    internal struct ExceptionRecord39 { }
    internal struct ExceptionRecord40 { }
    internal struct ExceptionRecord42 { }
    internal struct ExceptionRecord43 { }
    internal struct ExceptionRecord44 { }
    internal struct ExceptionRecord45 { }
    internal struct ExceptionRecord48 { }
    internal struct ExceptionRecord53 { }
    internal struct ExceptionRecord54 { }
    internal struct ExceptionRecord56 { }
    internal struct ExceptionRecord82 { }
    internal struct ExceptionRecord87 { }
    internal struct ExceptionRecord88 { }
    internal struct ExceptionType15 { }
    internal struct ExceptionType21 { }
    internal struct ExceptionType22 { }
    internal struct FormatError { }
    internal struct IException { }
    internal struct MemoryBlock01 { }
    internal struct MemoryBlock02 { }
    internal struct MemoryBlock03 { }
    internal struct MemoryBlock04 { }
    internal struct MemoryBlock05 { }
    internal struct MemoryBlock06 { }
    internal struct MemoryBlock07 { }
    internal struct MemoryBlock09 { }
    internal struct MemoryBlock10 { }
    internal struct MemoryBlock11 { }
    internal struct MemoryBlock12 { }
    internal struct MemoryBlock13 { }
    internal struct MemoryBlock14 { }
    internal struct MemoryBlock15 { }
    internal struct MemoryBlock16 { }
    internal struct MemoryBlock18 { }
    internal struct MemoryBlock19 { }
    internal struct MemoryBlock20 { }
    internal struct MemoryBlock21 { }
    internal struct MemoryBlock23 { }
    internal struct MemoryBlock24 { }
    internal struct MemoryBlock25 { }
    internal struct MemoryBlock26 { }
    internal struct MemoryBlock27 { }
    internal struct MemoryBlock28 { }
    internal struct MemoryBlock29 { }
    internal struct MemoryBlock30 { }
    internal struct MemoryBlock31 { }
    internal struct MemoryBlock32 { }
    internal struct MemoryBlock33 { }
    internal struct MemoryBlock34 { }
    internal struct MemoryBlock53 { }
    internal struct MemoryBlock60 { }
    internal struct MemoryBlock61 { }
    internal struct MemoryBlock65 { }
    internal struct MemoryBlock66 { }
    internal struct MemoryBlock67 { }
    internal struct MemoryBlock68 { }
    internal struct MemoryBlock69 { }
    internal struct MemoryBlock72 { }
    internal struct MemoryBlock73 { }
    internal struct MemoryBlock74 { }
    internal struct MemoryBlock75 { }
    internal struct MemoryBlock76 { }
    internal struct MemoryBlock77 { }
    internal struct MemoryBlock78 { }
    internal struct MemoryBlock79 { }
    internal struct MemoryBlock80 { }
    internal struct MemoryBlock81 { }
    internal struct MemoryBlock82 { }
    internal struct MemoryBlock83 { }
    internal struct MemoryBlock84 { }
    internal struct MemoryBlock85 { }
    internal struct MemoryBlock86 { }
    internal struct MemoryBlock87 { }
    internal struct MemoryBlock88 { }
    internal struct MemoryBlock89 { }
    internal struct MemoryBlock90 { }
    internal struct MemoryBlock91 { }
    internal struct MemoryBlock92 { }
    internal struct MemoryBlock93 { }
    internal struct MemoryBlock94 { }
    internal struct MemoryBlock95 { }
    internal struct MemoryBlock96 { }
    internal struct MemoryBlock98 { }
    internal struct MemoryError { }
    internal struct ParseError { }
    internal struct PermissionError { }
    internal struct SchemaError { }
}

namespace foundation.core.util.bu.__l2
{
    internal struct ScopeLock { }
}

namespace foundation.json
{
    internal struct Value { }
}

namespace foundation.ustring.detail.FormatScope.Level2
{
    internal struct LocalValue { }
}

namespace g
{
    internal struct Binding { }
}

namespace k
{
    internal struct __clr_placement_new_t { }
}

namespace LayoutUnit
{
    internal struct __clr_placement_new_t { }
}

namespace m
{
    internal struct __clr_placement_new_t { }
}

namespace MathWorks.lxe
{
    internal struct LxeObject { }
}

namespace MathWorks.String
{
    internal struct String { }
    internal struct StringElementPtr { internal struct StringElement { } }
}

namespace MathWorks.String.detail
{
    internal struct StringArrayVariant { }
}

namespace MathWorks.ts
{
    internal struct iTypeExpression { }
}

namespace MATLAB.@string
{
    internal struct MissingNotSupported { }
    internal struct MustBeStringScalarOrCharacterVector { }
}

namespace MATLAB.NET
{
    internal struct ArrayConversionError { }
    internal struct CLRException { }
    internal struct DATA_MARSHAL_ERR { }
    internal struct EMPTYOBJECT { }
    internal struct IncorrectArgCount { }
    internal struct InvalidClassName { }
    internal struct INVALIDOBJECT { }
    internal struct InvalidParameterName { }
    internal struct InvalidParameterValue { }
    internal struct InvalidValueType { }
    internal struct invokeStaticGenericMethod { }
    internal struct NoGenericMethod { }
    internal struct NoMatchingGenericMethod { }
    internal struct ObjectCreationError { }
    internal struct UnknownError { }
    internal struct UnsupportedCOMInterfaceImpl { }
    internal struct UnsupportedDotNetInterfaceImpl { }
    internal struct UnsupportedGenericInterfaceImpl { }
    internal struct UnsupportedGenericInterfaceMethods { }
    internal struct UnsupportedInterfaceEvents { }
    internal struct UnsupportedInterfaceIndexers { }
    internal struct UnsupportedInterfaceProperties { }
    internal struct UnsupportedNonHandleInterfaceImplClass { }
}

namespace mcos
{
    internal struct COSClass { }
    internal struct COSClient { }
    internal struct COSConnectivity { }
    public struct COSInterface { }
    internal struct COSInterfacePtr { }
    internal struct COSString { }
    internal struct COSTypeConversion { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct COSValue { }
    internal struct IdentifierKey { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ObjectHandle { }
}

namespace mlutil.contextmgr
{
    internal struct McrID { }
}

namespace mwboost
{
    internal struct exception_ptr { }
    internal struct kf { }
    internal struct ro { }
    internal struct ru { }
}

namespace mwboost.container
{
    internal struct bad_alloc { }
    internal struct ContainerBlob1 { }
    internal struct ContainerBlob10 { }
    internal struct ContainerBlob11 { }
    internal struct ContainerBlob12 { }
    internal struct ContainerBlob13 { }
    internal struct ContainerBlob14 { }
    internal struct ContainerBlob2 { }
    internal struct ContainerBlob3 { }
    internal struct ContainerBlob4 { }
    internal struct ContainerBlob9 { }
    internal struct exception { }
    internal struct jm { }
    internal struct js { }
    internal struct jt { }
    internal struct kz { }
    internal struct lb { }
    internal struct length_error { }
    internal struct logic_error { }
    internal struct out_of_range { }
    internal struct pt { }
    internal struct py { }
    internal struct runtime_error { }
    internal struct StringPtrAllocator { }
    internal struct UlongAllocator { }
    internal struct value_init_t { }
}

namespace mwboost.container.Support
{
    internal struct gi { }
    internal struct SupportBlob1 { }
    internal struct SupportBlob10 { }
    internal struct SupportBlob2 { }
    internal struct SupportBlob3 { }
    internal struct SupportBlob4 { }
    internal struct SupportBlob7 { }
    internal struct SupportBlob8 { }
    internal struct ze { }
}

namespace mwboost.detail
{
    internal struct DetailBlob8 { }
    internal struct DetailBlob9 { }
    internal struct sp_counted_base { }
}

namespace mwboost.exception_detail
{
    internal struct clone_base { }
}

namespace mwboost.move_detail
{
    internal struct gf { }
    internal struct gg { }
    internal struct gl { }
}

namespace mwboost.serialization
{
    internal struct library_version_type { }
}

namespace mwboost.signals2
{
    internal struct mutex { }
    internal struct slot_base { }
}

namespace mwboost.signals2.detail
{
    internal struct foreign_void_weak_ptr { }
    internal struct foreign_weak_ptr_impl_base { }
}

namespace MxArrayUnit
{
    internal struct __clr_placement_new_t { }
}

namespace NativeLayouts
{
    internal struct _Container_base0 { }
    internal struct AllocatorTag { }
    internal struct alp { }
    internal struct apo { }
    internal struct app { }
    internal struct apq { }
    internal struct apt { }
    internal struct apv { }
    internal struct apw { }
    internal struct aqh { }
    internal struct aqj { }
    internal struct Block8Bytes45 { }
    internal struct Block8Bytes61 { }
    internal struct exception { }
    internal struct gv { }
    internal struct iw { }
    internal struct jl { }
    internal struct KeyTag { }
    internal struct kt { }
    internal struct kw { }
    internal struct kx { }
    internal struct ls { }
    internal struct lx { }
    internal struct MarkerA { }
    internal struct MarkerB { }
    internal struct md { }
    internal struct me { }
    internal struct NativeString { }
    internal struct ol { }
    internal struct ou { }
    internal struct ov { }
    internal struct ow { }
    internal struct ox { }
    internal struct oy { }
    internal struct pb { internal struct _Bxty { } }
    internal struct pc { internal struct _Bxty { } }
    internal struct pd { internal struct _Bxty { } }
    internal struct pe { }
    internal struct pf { }
    internal struct pg { }
    internal struct ph { }
    internal struct pi { }
    internal struct pj { }
    internal struct pk { }
    internal struct pl { }
    internal struct qf { }
    internal struct qh { }
    internal struct ql { }
    internal struct qx { }
    internal struct rk { }
    internal struct rl { }
    internal struct rp { }
    internal struct rw { }
    internal struct SignatureList { }
    internal struct StdObject { }
    internal struct StdObjectA { }
    internal struct StdObjectB { }
    internal struct StdObjectBase { }
    internal struct StdObjectC { }
    internal struct StdObjectD { }
    internal struct StdObjectE { }
    internal struct StreamBuffer { }
    internal struct td { }
    internal struct ValueTag { }
    internal struct vj { }
    internal struct xj { }
    internal struct xk { }
    internal struct xl { }
    internal struct xm { }
    internal struct yo { }
}

namespace q
{
    internal struct __clr_placement_new_t { }
}

namespace resource_core
{
    internal struct BaseMsgID { }
}

namespace resource_core.GenericMsgIDHolder
{
    internal struct MsgID { }
}

namespace RuntimeUnit
{
    internal struct __clr_placement_new_t { }
}

namespace StringUnit
{
    internal struct __clr_placement_new_t { }
}

namespace TransportUnit
{
    internal struct __clr_placement_new_t { }
}

namespace TypeObjectUnit
{
    internal struct __clr_placement_new_t { }
}

namespace z
{
    internal struct __clr_placement_new_t { }
}
internal enum mxClassID { mxDOUBLE_CLASS, mxSINGLE_CLASS, mxINT64_CLASS, mxUINT64_CLASS, mxINT32_CLASS, mxUINT32_CLASS, mxINT16_CLASS, mxUINT16_CLASS, mxINT8_CLASS, mxUINT8_CLASS, mxLOGICAL_CLASS, mxCHAR_CLASS, mxUNKNOWN_CLASS, mxCELL_CLASS }
internal enum mxVariableScope { Temporary }
internal enum Progress { NotStarted }
internal enum __scrt_native_startup_state { __scrt_native_startup_state_uninitialized, __scrt_native_startup_state_initialized }

namespace NativeLayouts
{
    internal enum memory_order { memory_order_relaxed }
}

namespace mcos
{
    internal enum MemberAccess { Public, Private }
}

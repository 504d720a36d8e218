internal partial class Module1
{
	/// <summary>
	/// Copies the first 8-byte value of the block reached through self into *p, but only when p is
	/// non-null. The source slot is left unchanged, so both places then hold the same value. When p
	/// is null nothing is written.
	/// </summary>
	internal static unsafe void CopyContainerHead(mwboost.container.Support.SupportBlob4* self /* this */, mwboost.container.UlongAllocator* allocator, ulong* p, ulong n)
	{
		ulong* element;
		// The first 8 bytes of self hold a block reference; UnwrapUlongBlock and AsUlongPointer
		// turn it into the address of the head element that gets copied.
		ulong* head = AsUlongPointer(UnwrapUlongBlock(*(long*)self));
		if (p != null)
		{
			element = AsUlongPointer(head);
			*(long*)p = *(long*)element;
		}
	}
	/// <summary>
	/// Moves the head string pointer out of the block reached through self into *p: the 8-byte
	/// value is copied, then the source slot is set to 0. Because the source is cleared, only the
	/// receiver holds the pointer afterwards, so a later ReleaseStringHead on the source finds 0
	/// and frees nothing. When p is null nothing moves and the source keeps its pointer.
	/// </summary>
	internal static unsafe void CopyStringHead(mwboost.container.Support.SupportBlob3* self /* this */, mwboost.container.StringPtrAllocator* allocator, MathWorks.String.StringElementPtr* p, ulong n)
	{
		MathWorks.String.StringElementPtr* element;
		MathWorks.String.StringElementPtr* head = AsStringPtrPointer(UnwrapStringBlock(*(long*)self));
		if (p != null)
		{
			element = AsStringPtrPointer(head);
			*(long*)p = *(long*)element;
			*(long*)element = 0L;
		}
	}
	/// <summary>
	/// Frees the string element whose address sits in the slot that head's first 8 bytes point to,
	/// then zeroes that slot. With the slot cleared, a second call on the same head finds 0 and
	/// frees nothing. An address of 0, such as one left behind by CopyStringHead, is skipped.
	/// </summary>
	internal static unsafe void ReleaseStringHead(mwboost.container.Support.SupportBlob10* head)
	{
		MathWorks.String.StringElementPtr* ptr = (MathWorks.String.StringElementPtr*)(*(long*)head);
		ulong address = (ulong)(*(long*)ptr);
		if (address != 0L)
		{
			FreeBlock(address);
			*(long*)ptr = 0L;
		}
	}
	internal static unsafe MathWorks.String.StringElementPtr* AsStringElementPtr(void* p)
	{
		return (MathWorks.String.StringElementPtr*)p;
	}
	/// <summary>
	/// Placement form: no memory is obtained, and the caller's storage _Where is returned unchanged
	/// whatever size says. The tag type only selects this overload among the other PlacementNew
	/// variants.
	/// </summary>
	internal static unsafe void* PlacementNew(ulong size, void* _Where, ContainerUnit.__clr_placement_new_t tag)
	{
		return _Where;
	}
	/// <summary>
	/// Each Throw* method here reinterprets its typed message-id pointer as the shared base id and
	/// passes it to ThrowMessage. The typed structure must therefore begin with the base layout;
	/// the method adds no data of its own.
	/// </summary>
	internal static unsafe void ThrowDataMarshalError(MATLAB.NET.DATA_MARSHAL_ERR* error)
	{
		ThrowMessage((resource_core.BaseMsgID*)error);
	}
	internal static unsafe void ThrowUnknownError(MATLAB.NET.UnknownError* error)
	{
		ThrowMessage((resource_core.BaseMsgID*)error);
	}
	/// <summary>
	/// Copies other into self through the StdObjectA view of both, then returns self so assignments
	/// can be chained.
	/// </summary>
	internal static unsafe NativeLayouts.StdObject* AssignStdObject(NativeLayouts.StdObject* self /* this */, NativeLayouts.StdObject* other)
	{
		CopyStdObject((NativeLayouts.StdObjectA*)self, (NativeLayouts.StdObjectA*)other);
		return self;
	}
	/// <summary>
	/// The Init*WithAllocator, Init*WithValue and Init*WithKey wrappers all forward to one shared
	/// initializer on the StdObjectBase view and return the original typed pointer. Each StdObject
	/// type must therefore share the base layout at offset 0.
	/// </summary>
	internal static unsafe NativeLayouts.StdObjectA* InitXjWithAllocator(NativeLayouts.StdObjectA* self /* this */, NativeLayouts.AllocatorTag allocatorTag, NativeLayouts.NativeString* source)
	{
		InitWithAllocator((NativeLayouts.StdObjectBase*)self, allocatorTag, source);
		return self;
	}
	internal static unsafe NativeLayouts.StdObjectB* InitXkWithAllocator(NativeLayouts.StdObjectB* self /* this */, NativeLayouts.AllocatorTag allocatorTag, NativeLayouts.NativeString* source)
	{
		InitWithAllocator((NativeLayouts.StdObjectBase*)self, allocatorTag, source);
		return self;
	}
	internal static unsafe NativeLayouts.StdObjectC* InitXlWithAllocator(NativeLayouts.StdObjectC* self /* this */, NativeLayouts.AllocatorTag allocatorTag, NativeLayouts.NativeString* source)
	{
		InitWithAllocator((NativeLayouts.StdObjectBase*)self, allocatorTag, source);
		return self;
	}
	/// <summary>
	/// Value form of the same forwarding; the tag is passed through untouched.
	/// </summary>
	internal static unsafe NativeLayouts.StdObjectA* InitXjWithValue(NativeLayouts.StdObjectA* self /* this */, NativeLayouts.ValueTag value)
	{
		InitWithValue((NativeLayouts.StdObjectBase*)self, value);
		return self;
	}
	internal static unsafe NativeLayouts.StdObjectD* InitXmWithAllocator(NativeLayouts.StdObjectD* self /* this */, NativeLayouts.AllocatorTag allocatorTag, NativeLayouts.NativeString* source)
	{
		InitWithAllocator((NativeLayouts.StdObjectBase*)self, allocatorTag, source);
		return self;
	}
	internal static unsafe NativeLayouts.StdObjectB* InitXkWithValue(NativeLayouts.StdObjectB* self /* this */, NativeLayouts.ValueTag value)
	{
		InitWithValue((NativeLayouts.StdObjectBase*)self, value);
		return self;
	}
	internal static unsafe NativeLayouts.StdObjectE* InitYoWithAllocator(NativeLayouts.StdObjectE* self /* this */, NativeLayouts.AllocatorTag allocatorTag, NativeLayouts.NativeString* source)
	{
		InitWithAllocator((NativeLayouts.StdObjectBase*)self, allocatorTag, source);
		return self;
	}
	internal static unsafe NativeLayouts.StdObjectC* InitXlWithValue(NativeLayouts.StdObjectC* self /* this */, NativeLayouts.ValueTag value)
	{
		InitWithValue((NativeLayouts.StdObjectBase*)self, value);
		return self;
	}
	internal static unsafe NativeLayouts.StdObjectD* InitXmWithValue(NativeLayouts.StdObjectD* self /* this */, NativeLayouts.ValueTag value)
	{
		InitWithValue((NativeLayouts.StdObjectBase*)self, value);
		return self;
	}
	internal static unsafe NativeLayouts.StdObjectE* InitYoWithValue(NativeLayouts.StdObjectE* self /* this */, NativeLayouts.ValueTag value)
	{
		InitWithValue((NativeLayouts.StdObjectBase*)self, value);
		return self;
	}
	internal static unsafe void* PlacementNew(ulong size, void* _Where, LayoutUnit.__clr_placement_new_t tag)
	{
		return _Where;
	}
	/// <summary>
	/// Converts a .NET object to a native array, sets its variable scope to Temporary, and returns
	/// its address as a 64-bit integer. The integer form lets native callers hold the result
	/// without a managed pointer type.
	/// </summary>
	internal static unsafe long ConvertObjectToMxArrayHandle(object data)
	{
		mxArray_tag* array = dotnetcli.NETMxArrayUtilities.convertNetObjectToMxArray(data);
		SetMxArrayScope(array, mxVariableScope.Temporary);
		return ((System.IntPtr)array).ToInt64();
	}
	/// <summary>
	/// Finds a DataTransport stored in the current AppDomain's data under the name given in url,
	/// asks it for its data, and returns that data as a native array handle. Every exception is
	/// caught: a missing entry (a null cast, then NullReferenceException on the call), an object of
	/// the wrong type, or a conversion error. Its message goes into errMsg with capacity
	/// errBuffLen, and 0 is returned.
	/// </summary>
	internal static unsafe long GetDataTransportHandle(void* url, char* errMsg, uint errBuffLen)
	{
		try
		{
			// url must point to a null-terminated ANSI string; it serves as the key for
			// AppDomain.GetData, not as an address to fetch from.
			string netStr = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(new System.IntPtr(url));
			return ConvertObjectToMxArrayHandle(((dotnetcli.DataTransport)System.AppDomain.CurrentDomain.GetData(netStr)).GetData());
		}
		catch (System.Exception e)
		{
			CopyExceptionMessage(e, errMsg, errBuffLen);
			return 0L;
		}
	}
	/// <summary>
	/// Same steps as GetDataTransportHandle, but reads the static DataTransport.Data instead of a
	/// named AppDomain entry. On failure it returns 0 and fills errMsg.
	/// </summary>
	internal static unsafe long GetTransportDataHandle(char* errMsg, uint errBuffLen)
	{
		try
		{
			return ConvertObjectToMxArrayHandle(dotnetcli.DataTransport.Data);
		}
		catch (System.Exception e)
		{
			CopyExceptionMessage(e, errMsg, errBuffLen);
			return 0L;
		}
	}
	/// <summary>
	/// Reverse direction: converts the native array at mxData to a .NET object and hands it to the
	/// DataTransport registered in the AppDomain under url. Returns 0 on success. On failure it
	/// returns -1 and copies the exception text into errMsg.
	/// </summary>
	internal static unsafe int SetTransportData(void* mxData, void* url, char* errMsg, uint errBuffLen)
	{
		try
		{
			// Conversion runs before the lookup. A bad array is therefore reported even when url
			// is also wrong, and a missing entry only surfaces after a successful conversion.
			object data = dotnetcli.NETMxArrayUtilities.convertMxArrayToNetObject((mxArray_tag*)mxData);
			string netStr = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(new System.IntPtr(url));
			((dotnetcli.DataTransport)System.AppDomain.CurrentDomain.GetData(netStr)).SetData(data);
			return 0;
		}
		catch (System.Exception e)
		{
			CopyExceptionMessage(e, errMsg, errBuffLen);
			return -1;
		}
	}
	/// <summary>
	/// Stores the converted array in the static DataTransport.Data, the same value
	/// GetTransportDataHandle reads back. Returns 0 on success; on failure it returns -1 and fills
	/// errMsg.
	/// </summary>
	internal static unsafe int SetStaticTransportData(void* mxData, char* errMsg, uint errBuffLen)
	{
		try
		{
			dotnetcli.DataTransport.Data = dotnetcli.NETMxArrayUtilities.convertMxArrayToNetObject((mxArray_tag*)mxData);
			return 0;
		}
		catch (System.Exception e)
		{
			CopyExceptionMessage(e, errMsg, errBuffLen);
			return -1;
		}
	}
	internal static unsafe void* PlacementNew(ulong size, void* _Where, TransportUnit.__clr_placement_new_t tag)
	{
		return _Where;
	}
	/// <summary>
	/// Same reinterpret-and-throw step as the other Throw* methods, here for mismatched dictionary
	/// key types.
	/// </summary>
	internal static unsafe void ThrowDictionaryKeyTypeMismatch(component_MATLAB.component_NET.catalog_NetConversion.key_DictionaryKeysMustBeSameType* error)
	{
		ThrowMessage((resource_core.BaseMsgID*)error);
	}
	internal static unsafe void ThrowDictionaryValueTypeMismatch(component_MATLAB.component_NET.catalog_NetConversion.key_DictionaryValuesMustBeSameType* error)
	{
		ThrowMessage((resource_core.BaseMsgID*)error);
	}
	/// <summary>
	/// Copies the message id from other into self through the base id type and returns self. Every
	/// Assign* method that calls AssignMessageId works this way.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe component_MATLAB.component_NET.catalog_NetConversion.key_DictionaryKeysMustBeSameType* AssignDictionaryKeyError(component_MATLAB.component_NET.catalog_NetConversion.key_DictionaryKeysMustBeSameType* self, component_MATLAB.component_NET.catalog_NetConversion.key_DictionaryKeysMustBeSameType* other)
	{
		AssignMessageId((resource_core.BaseMsgID*)self, (resource_core.BaseMsgID*)other);
		return self;
	}
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe component_MATLAB.component_NET.catalog_NetConversion.key_DictionaryValuesMustBeSameType* AssignDictionaryValueError(component_MATLAB.component_NET.catalog_NetConversion.key_DictionaryValuesMustBeSameType* self, component_MATLAB.component_NET.catalog_NetConversion.key_DictionaryValuesMustBeSameType* other)
	{
		AssignMessageId((resource_core.BaseMsgID*)self, (resource_core.BaseMsgID*)other);
		return self;
	}
	/// <summary>
	/// No fields are copied; the result is self whatever other holds, so assignment only supports
	/// chaining.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe NativeLayouts.MarkerA* AssignAjp(NativeLayouts.MarkerA* self, NativeLayouts.MarkerA* other)
	{
		return self;
	}
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe NativeLayouts.MarkerB* AssignAjr(NativeLayouts.MarkerB* self, NativeLayouts.MarkerB* other)
	{
		return self;
	}
	/// <summary>
	/// Clones the exception into a fresh 192-byte block: it allocates, copy-constructs from source,
	/// and returns the copy as the clone base. flag becomes true only after the copy succeeds or
	/// the allocation comes back null. If CopyConstruct throws, the finally block therefore returns
	/// the 192 bytes rather than leaking them. A null allocation yields a null result.
	/// </summary>
	internal static unsafe mwboost.exception_detail.clone_base* CloneExceptionAjv(foundation.core.except.MemoryBlock81* source)
	{
		foundation.core.except.MemoryBlock81* memory = (foundation.core.except.MemoryBlock81*)@new(192uL);
		bool flag = false;
		foundation.core.except.MemoryBlock81* result;
		try
		{
			if (memory != null)
			{
				result = CopyConstruct(memory, source);
				flag = true;
				// Returning here still runs the finally block, but flag is already true, so the
				// new clone is kept.
				return (mwboost.exception_detail.clone_base*)result;
			}
			result = null;
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(memory, 192uL);
			}
		}
		return (mwboost.exception_detail.clone_base*)result;
	}
	/// <summary>
	/// Reads the message through the IException view of the same object. The GetExceptionMessage*
	/// methods differ only in their source type.
	/// </summary>
	internal static unsafe sbyte* GetExceptionMessageAjv(foundation.core.except.MemoryBlock81* source)
	{
		return GetExceptionWhat((foundation.core.except.IException*)source);
	}
	/// <summary>
	/// Same allocate, copy and guard steps as CloneExceptionAjv, for MemoryBlock79.
	/// </summary>
	internal static unsafe mwboost.exception_detail.clone_base* CloneExceptionAju(foundation.core.except.MemoryBlock79* source)
	{
		foundation.core.except.MemoryBlock79* memory = (foundation.core.except.MemoryBlock79*)@new(192uL);
		bool flag = false;
		foundation.core.except.MemoryBlock79* result;
		try
		{
			if (memory != null)
			{
				result = CopyConstruct(memory, source);
				flag = true;
				return (mwboost.exception_detail.clone_base*)result;
			}
			result = null;
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(memory, 192uL);
			}
		}
		return (mwboost.exception_detail.clone_base*)result;
	}
	internal static unsafe sbyte* GetExceptionMessageAju(foundation.core.except.MemoryBlock79* source)
	{
		return GetExceptionWhat((foundation.core.except.IException*)source);
	}
	/// <summary>
	/// Runs the destructor on self, then releases the 16-byte block only when bit 0 of flags is
	/// set. For example, flags 1 destroys and frees, while flags 0 destroys and leaves the storage
	/// to its owner. Returns self either way.
	/// </summary>
	internal static unsafe void* DeleteProtectedMxArray(Mprotected_mxArray* self /* this */, uint flags)
	{
		DestroyProtectedMxArray(self);
		if ((flags & 1) != 0)
		{
			delete(self, 16uL);
		}
		return (void*)self;
	}
	internal static unsafe void* PlacementNew(ulong size, void* _Where, MxArrayUnit.__clr_placement_new_t tag)
	{
		return _Where;
	}
	internal static unsafe void* PlacementNew(ulong size, void* _Where, StringUnit.__clr_placement_new_t tag)
	{
		return _Where;
	}
	/// <summary>
	/// Builds a 40-byte string element from the view of str and stores its address in self's first
	/// 8 bytes, then returns self. If InitStringElement throws, flag stays false and the finally
	/// block frees the 40 bytes before the exception propagates. If the allocation returns null,
	/// self receives 0.
	/// </summary>
	internal static unsafe MathWorks.String.StringElementPtr* CreateStringElement(MathWorks.String.StringElementPtr* self, NativeLayouts.NativeString* str)
	{
		MathWorks.String.StringElementPtr.StringElement* memory = (MathWorks.String.StringElementPtr.StringElement*)@new(40uL);
		bool flag = false;
		MathWorks.String.StringElementPtr.StringElement* pt;
		try
		{
			if (memory != null)
			{
				pt = InitStringElement(memory, ToStringView(str));
				flag = true;
			}
			else
			{
				pt = null;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete(memory, 40uL);
			}
		}
		*(long*)self = (long)pt;
		return self;
	}
	/// <summary>
	/// Fixed answer: methods of this kind are never reported for display.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool ShouldDisplayMethod(dotnetcli.NETDisplayMethod* self /* this */)
	{
		return false;
	}
	internal static unsafe void ThrowMethodInvokeError(component_MATLAB.component_NET.catalog_CLRException.key_MethodInvoke* error)
	{
		ThrowMessage((resource_core.BaseMsgID*)error);
	}
	internal static unsafe void ThrowEmptyObjectError(MATLAB.NET.EMPTYOBJECT* error)
	{
		ThrowMessage((resource_core.BaseMsgID*)error);
	}
	/// <summary>
	/// Releases through the shared NETAssemblyMethodInfo view, so the method record must begin with
	/// that layout. ReleaseKeyMatchMethod and ReleaseKeyHashMethod do the same for their types.
	/// </summary>
	internal static unsafe void ReleaseCellConverterMethod(dotnetcli.NETCellConverterMethod* method)
	{
		ReleaseAssemblyMethodInfo((dotnetcli.NETAssemblyMethodInfo*)method);
	}
	internal static unsafe void ThrowInvalidParameterName(MATLAB.NET.InvalidParameterName* error)
	{
		ThrowMessage((resource_core.BaseMsgID*)error);
	}
	internal static unsafe void ThrowInvalidValueType(MATLAB.NET.InvalidValueType* error)
	{
		ThrowMessage((resource_core.BaseMsgID*)error);
	}
	internal static unsafe void ThrowInvalidParameterValue(MATLAB.NET.InvalidParameterValue* error)
	{
		ThrowMessage((resource_core.BaseMsgID*)error);
	}
	internal static unsafe void ThrowIncorrectArgCount(MATLAB.NET.IncorrectArgCount* error)
	{
		ThrowMessage((resource_core.BaseMsgID*)error);
	}
	internal static unsafe void ReleaseKeyMatchMethod(dotnetcli.NETKeyMatchMethod* method)
	{
		ReleaseAssemblyMethodInfo((dotnetcli.NETAssemblyMethodInfo*)method);
	}
	internal static unsafe void ReleaseKeyHashMethod(dotnetcli.NETKeyHashMethod* method)
	{
		ReleaseAssemblyMethodInfo((dotnetcli.NETAssemblyMethodInfo*)method);
	}
	/// <summary>
	/// The gcroot slot holds a GCHandle converted to a 64-bit integer; this rebuilds the handle and
	/// returns its Target cast to Type. The slot must hold a live handle, because a slot of 0 makes
	/// GCHandle.FromIntPtr throw InvalidOperationException.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe System.Type GetSystemType(gcroot<System.Type>* self /* this */)
	{
		return (System.Type)System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(long*)self)).Target;
	}
	/// <summary>
	/// Frees the handle, then zeroes the slot so later reads see 0 instead of a stale handle value.
	/// The slot must still hold a live handle, so call this once per SetTypeHandle.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe void FreeTypeHandle(gcroot<System.Type>* self /* this */)
	{
		System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(long*)self)).Free();
		*(long*)self = 0L;
	}
	/// <summary>
	/// Allocates a normal (strong, unpinned) GCHandle for t, which keeps t alive until it is freed,
	/// and stores the handle's integer form in the slot. The old slot value is overwritten without
	/// being freed, so the slot should be empty or already freed.
	/// </summary>
	internal static unsafe gcroot<System.Type>* SetTypeHandle(gcroot<System.Type>* self, System.Type t)
	{
		*(long*)self = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(t)).ToInt64();
		return self;
	}
	/// <summary>
	/// Same slot reading as GetSystemType, but the target is cast to MethodInfo.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe System.Reflection.MethodInfo GetMethodInfo(gcroot<System.Reflection.MethodInfo>* self /* this */)
	{
		return (System.Reflection.MethodInfo)System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(long*)self)).Target;
	}
	/// <summary>
	/// Same free-then-zero steps as FreeTypeHandle, for MethodInfo slots.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe void FreeMethodInfoHandle(gcroot<System.Reflection.MethodInfo>* self /* this */)
	{
		System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(long*)self)).Free();
		*(long*)self = 0L;
	}
	/// <summary>
	/// Same allocation as SetTypeHandle; the slot should not hold a live handle.
	/// </summary>
	internal static unsafe gcroot<System.Reflection.MethodInfo>* SetMethodInfoHandle(gcroot<System.Reflection.MethodInfo>* self, System.Reflection.MethodInfo t)
	{
		*(long*)self = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(t)).ToInt64();
		return self;
	}
	/// <summary>
	/// Returns the address of element n in an array of 8-byte string pointers whose base address
	/// sits in self's first 8 bytes. For example, base 0x1000 and n = 3 give 0x1000 + 3 × 8 =
	/// 0x1018. n must be below the element count, which this method does not know.
	/// </summary>
	internal static unsafe MathWorks.String.StringElementPtr* GetStringElementAt(mwboost.container.ContainerBlob11* self /* this */, ulong n)
	{
		return (MathWorks.String.StringElementPtr*)((long)(n * 8) + *(long*)self);
	}
	/// <summary>
	/// Initialises self as an identifier key built from handle, through the IdentifierKey view;
	/// COSString must start with that layout.
	/// </summary>
	internal static unsafe mcos.COSString* AssignCosString(mcos.COSString* self /* this */, mcos.ObjectHandle handle)
	{
		InitIdentifierKey((mcos.IdentifierKey*)self, handle);
		return self;
	}
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe component_MATLAB.component_NET.catalog_CLRException.key_MethodInvoke* AssignMethodInvokeKey(component_MATLAB.component_NET.catalog_CLRException.key_MethodInvoke* self, component_MATLAB.component_NET.catalog_CLRException.key_MethodInvoke* other)
	{
		AssignMessageId((resource_core.BaseMsgID*)self, (resource_core.BaseMsgID*)other);
		return self;
	}
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe MATLAB.NET.EMPTYOBJECT* AssignEmptyObject(MATLAB.NET.EMPTYOBJECT* self, MATLAB.NET.EMPTYOBJECT* other)
	{
		AssignMessageId((resource_core.BaseMsgID*)self, (resource_core.BaseMsgID*)other);
		return self;
	}
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe MATLAB.NET.InvalidParameterName* AssignInvalidParameterName(MATLAB.NET.InvalidParameterName* self, MATLAB.NET.InvalidParameterName* other)
	{
		AssignMessageId((resource_core.BaseMsgID*)self, (resource_core.BaseMsgID*)other);
		return self;
	}
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe MATLAB.NET.InvalidValueType* AssignInvalidValueType(MATLAB.NET.InvalidValueType* self, MATLAB.NET.InvalidValueType* other)
	{
		AssignMessageId((resource_core.BaseMsgID*)self, (resource_core.BaseMsgID*)other);
		return self;
	}
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe MATLAB.NET.InvalidParameterValue* AssignInvalidParameterValue(MATLAB.NET.InvalidParameterValue* self, MATLAB.NET.InvalidParameterValue* other)
	{
		AssignMessageId((resource_core.BaseMsgID*)self, (resource_core.BaseMsgID*)other);
		return self;
	}
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe MATLAB.NET.IncorrectArgCount* AssignIncorrectArgCount(MATLAB.NET.IncorrectArgCount* self, MATLAB.NET.IncorrectArgCount* other)
	{
		AssignMessageId((resource_core.BaseMsgID*)self, (resource_core.BaseMsgID*)other);
		return self;
	}
	/// <summary>
	/// Same allocate, copy and guard steps as CloneExceptionAjv, for ExceptionBlock5; the
	/// ExceptionBlock1 to ExceptionBlock4 and MemoryBlock61 versions below repeat them.
	/// </summary>
	internal static unsafe mwboost.exception_detail.clone_base* CloneExceptionAmu(foundation.core.except.ExceptionBlock5* source)
	{
		foundation.core.except.ExceptionBlock5* memory = (foundation.core.except.ExceptionBlock5*)@new(192uL);
		bool flag = false;
		foundation.core.except.ExceptionBlock5* result;
		try
		{
			if (memory != null)
			{
				result = CopyConstruct(memory, source);
				flag = true;
				return (mwboost.exception_detail.clone_base*)result;
			}
			result = null;
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(memory, 192uL);
			}
		}
		return (mwboost.exception_detail.clone_base*)result;
	}
	internal static unsafe sbyte* GetExceptionMessageAmu(foundation.core.except.ExceptionBlock5* source)
	{
		return GetExceptionWhat((foundation.core.except.IException*)source);
	}
	internal static unsafe mwboost.exception_detail.clone_base* CloneExceptionAmt(foundation.core.except.ExceptionBlock4* source)
	{
		foundation.core.except.ExceptionBlock4* memory = (foundation.core.except.ExceptionBlock4*)@new(192uL);
		bool flag = false;
		foundation.core.except.ExceptionBlock4* result;
		try
		{
			if (memory != null)
			{
				result = CopyConstruct(memory, source);
				flag = true;
				return (mwboost.exception_detail.clone_base*)result;
			}
			result = null;
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(memory, 192uL);
			}
		}
		return (mwboost.exception_detail.clone_base*)result;
	}
	internal static unsafe sbyte* GetExceptionMessageAmt(foundation.core.except.ExceptionBlock4* source)
	{
		return GetExceptionWhat((foundation.core.except.IException*)source);
	}
	internal static unsafe mwboost.exception_detail.clone_base* CloneExceptionAms(foundation.core.except.ExceptionBlock3* source)
	{
		foundation.core.except.ExceptionBlock3* memory = (foundation.core.except.ExceptionBlock3*)@new(192uL);
		bool flag = false;
		foundation.core.except.ExceptionBlock3* result;
		try
		{
			if (memory != null)
			{
				result = CopyConstruct(memory, source);
				flag = true;
				return (mwboost.exception_detail.clone_base*)result;
			}
			result = null;
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(memory, 192uL);
			}
		}
		return (mwboost.exception_detail.clone_base*)result;
	}
	internal static unsafe sbyte* GetExceptionMessageAms(foundation.core.except.ExceptionBlock3* source)
	{
		return GetExceptionWhat((foundation.core.except.IException*)source);
	}
	internal static unsafe mwboost.exception_detail.clone_base* CloneExceptionAmr(foundation.core.except.ExceptionBlock2* source)
	{
		foundation.core.except.ExceptionBlock2* memory = (foundation.core.except.ExceptionBlock2*)@new(192uL);
		bool flag = false;
		foundation.core.except.ExceptionBlock2* result;
		try
		{
			if (memory != null)
			{
				result = CopyConstruct(memory, source);
				flag = true;
				return (mwboost.exception_detail.clone_base*)result;
			}
			result = null;
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(memory, 192uL);
			}
		}
		return (mwboost.exception_detail.clone_base*)result;
	}
	internal static unsafe sbyte* GetExceptionMessageAmr(foundation.core.except.ExceptionBlock2* source)
	{
		return GetExceptionWhat((foundation.core.except.IException*)source);
	}
	internal static unsafe mwboost.exception_detail.clone_base* CloneExceptionAmq(foundation.core.except.ExceptionBlock1* source)
	{
		foundation.core.except.ExceptionBlock1* memory = (foundation.core.except.ExceptionBlock1*)@new(192uL);
		bool flag = false;
		foundation.core.except.ExceptionBlock1* result;
		try
		{
			if (memory != null)
			{
				result = CopyConstruct(memory, source);
				flag = true;
				return (mwboost.exception_detail.clone_base*)result;
			}
			result = null;
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(memory, 192uL);
			}
		}
		return (mwboost.exception_detail.clone_base*)result;
	}
	internal static unsafe sbyte* GetExceptionMessageAmq(foundation.core.except.ExceptionBlock1* source)
	{
		return GetExceptionWhat((foundation.core.except.IException*)source);
	}
	internal static unsafe mwboost.exception_detail.clone_base* CloneExceptionAmp(foundation.core.except.MemoryBlock61* source)
	{
		foundation.core.except.MemoryBlock61* memory = (foundation.core.except.MemoryBlock61*)@new(192uL);
		bool flag = false;
		foundation.core.except.MemoryBlock61* result;
		try
		{
			if (memory != null)
			{
				result = CopyConstruct(memory, source);
				flag = true;
				return (mwboost.exception_detail.clone_base*)result;
			}
			result = null;
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(memory, 192uL);
			}
		}
		return (mwboost.exception_detail.clone_base*)result;
	}
	internal static unsafe sbyte* GetExceptionMessageAmp(foundation.core.except.MemoryBlock61* source)
	{
		return GetExceptionWhat((foundation.core.except.IException*)source);
	}
	/// <summary>
	/// Key form of the forwarding wrappers: key and buffer go unchanged to InitWithKey on the base
	/// view.
	/// </summary>
	internal static unsafe NativeLayouts.StdObjectA* InitXjWithKey(NativeLayouts.StdObjectA* self /* this */, NativeLayouts.KeyTag key, NativeLayouts.StreamBuffer* buffer)
	{
		InitWithKey((NativeLayouts.StdObjectBase*)self, key, buffer);
		return self;
	}
	/// <summary>
	/// Like AssignAjp, nothing is copied and self is returned.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe foundation.ustring.detail.FormatScope.Level2.LocalValue* AssignAmo(foundation.ustring.detail.FormatScope.Level2.LocalValue* self, foundation.ustring.detail.FormatScope.Level2.LocalValue* other)
	{
		return self;
	}
	internal static unsafe NativeLayouts.StdObjectB* InitXkWithKey(NativeLayouts.StdObjectB* self /* this */, NativeLayouts.KeyTag key, NativeLayouts.StreamBuffer* buffer)
	{
		InitWithKey((NativeLayouts.StdObjectBase*)self, key, buffer);
		return self;
	}
	internal static unsafe NativeLayouts.StdObjectC* InitXlWithKey(NativeLayouts.StdObjectC* self /* this */, NativeLayouts.KeyTag key, NativeLayouts.StreamBuffer* buffer)
	{
		InitWithKey((NativeLayouts.StdObjectBase*)self, key, buffer);
		return self;
	}
	internal static unsafe NativeLayouts.StdObjectD* InitXmWithKey(NativeLayouts.StdObjectD* self /* this */, NativeLayouts.KeyTag key, NativeLayouts.StreamBuffer* buffer)
	{
		InitWithKey((NativeLayouts.StdObjectBase*)self, key, buffer);
		return self;
	}
	internal static unsafe NativeLayouts.StdObjectE* InitYoWithKey(NativeLayouts.StdObjectE* self /* this */, NativeLayouts.KeyTag key, NativeLayouts.StreamBuffer* buffer)
	{
		InitWithKey((NativeLayouts.StdObjectBase*)self, key, buffer);
		return self;
	}
	/// <summary>
	/// Placement form again: returns _Where unchanged and allocates nothing.
	/// </summary>
	internal static unsafe void* PlacementNew(ulong size, void* _Where, TypeObjectUnit.__clr_placement_new_t tag)
	{
		return _Where;
	}
	/// <summary>
	/// Matching placement delete: PlacementNew obtained no memory, so there is nothing to release
	/// here.
	/// </summary>
	internal static unsafe void delete(void* pointer, void* where, TypeObjectUnit.__clr_placement_new_t tag)
	{
	}
	/// <summary>
	/// Stores a new normal GCHandle for obj in self's first 8 bytes. GetNetTypeObjectValue reads it
	/// back, and DeleteNetTypeObject or ReleaseNetTypeObject frees it.
	/// </summary>
	internal static unsafe dotnetcli.NETTypeObject* SetNetTypeObjectHandle(dotnetcli.NETTypeObject* self, object obj)
	{
		*(long*)self = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(obj)).ToInt64();
		return self;
	}
	/// <summary>
	/// Reads self through the gcroot&lt;object&gt; view, so a handle stored by
	/// SetNetTypeObjectHandle or StoreNetObjectValue comes back as an untyped object.
	/// </summary>
	internal static unsafe object GetNetTypeObjectValue(dotnetcli.NETTypeObject* self)
	{
		return GetHandleTarget((gcroot<object>*)self);
	}
	/// <summary>
	/// The name is null in every case, so callers must accept a null name here.
	/// </summary>
	internal static unsafe sbyte* GetNoPropertyName(dotnetcli.NETPropInfo* info)
	{
		return null;
	}
	/// <summary>
	/// Writes an empty COSValue into the caller's storage and returns that same pointer.
	/// </summary>
	internal static unsafe mcos.COSValue* GetPropInfoValue(dotnetcli.NETPropInfo* info, mcos.COSValue* value)
	{
		InitCosValue(value);
		return value;
	}
	/// <summary>
	/// The NETPropInfo flag queries return constants whatever info is. Readable, public, final and
	/// enabled answer true; writable, indexed, static, hidden, abstract, virtual, sealed, browsable
	/// and deprecated answer false. Changing one constant changes how every property of this kind
	/// is reported.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsPropReadable(dotnetcli.NETPropInfo* info)
	{
		return true;
	}
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsPropWritable(dotnetcli.NETPropInfo* info)
	{
		return false;
	}
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsPropIndexed(dotnetcli.NETPropInfo* info)
	{
		return false;
	}
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsPropStatic(dotnetcli.NETPropInfo* info)
	{
		return false;
	}
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsPropPublic(dotnetcli.NETPropInfo* info)
	{
		return true;
	}
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsPropHidden(dotnetcli.NETPropInfo* info)
	{
		return false;
	}
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsPropAbstract(dotnetcli.NETPropInfo* info)
	{
		return false;
	}
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsPropVirtual(dotnetcli.NETPropInfo* info)
	{
		return false;
	}
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsPropSealed(dotnetcli.NETPropInfo* info)
	{
		return false;
	}
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsPropFinal(dotnetcli.NETPropInfo* info)
	{
		return true;
	}
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsPropEnabled(dotnetcli.NETPropInfo* info)
	{
		return true;
	}
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsPropBrowsable(dotnetcli.NETPropInfo* info)
	{
		return false;
	}
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsPropDeprecated(dotnetcli.NETPropInfo* info)
	{
		return false;
	}
	/// <summary>
	/// Resets self through the IdentifierKey view and returns it, the counterpart of
	/// AssignCosString.
	/// </summary>
	internal static unsafe mcos.COSString* ResetCosString(mcos.COSString* self)
	{
		ResetIdentifierKey((mcos.IdentifierKey*)self);
		return self;
	}
	/// <summary>
	/// Fixed answer: fields are never reported as hidden.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsFieldHidden(dotnetcli.NETField* self /* this */)
	{
		return false;
	}
	/// <summary>
	/// Value-object properties report readable true, writable false and static false, whatever self
	/// holds.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsValuePropertyReadable(dotnetcli.NETValueObjectProperty* self /* this */)
	{
		return true;
	}
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsValuePropertyWritable(dotnetcli.NETValueObjectProperty* self /* this */)
	{
		return false;
	}
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsValuePropertyStatic(dotnetcli.NETValueObjectProperty* self /* this */)
	{
		return false;
	}
	internal static unsafe void ThrowPropertyGetError(component_MATLAB.component_NET.catalog_CLRException.key_PropertyGet* error)
	{
		ThrowMessage((resource_core.BaseMsgID*)error);
	}
	internal static unsafe void ThrowPropertySetError(component_MATLAB.component_NET.catalog_CLRException.key_PropertySet* error)
	{
		ThrowMessage((resource_core.BaseMsgID*)error);
	}
	internal static unsafe void ThrowFieldGetError(component_MATLAB.component_NET.catalog_CLRException.key_FieldGet* error)
	{
		ThrowMessage((resource_core.BaseMsgID*)error);
	}
	internal static unsafe void ThrowFieldSetError(component_MATLAB.component_NET.catalog_CLRException.key_FieldSet* error)
	{
		ThrowMessage((resource_core.BaseMsgID*)error);
	}
	internal static unsafe void ThrowCloneObjectError(component_MATLAB.component_NET.catalog_CLRException.key_CloneObject* error)
	{
		ThrowMessage((resource_core.BaseMsgID*)error);
	}
	/// <summary>
	/// Wraps the .NET object behind node in a new 16-byte NETTypeObject whose first 8 bytes hold a
	/// GCHandle to it, then stores that object's address in value. If GCHandle.Alloc throws, flag
	/// stays false and the finally block frees the 16 bytes. If the allocation returns null, value
	/// is initialised with null.
	/// </summary>
	internal static unsafe mcos.COSValue* StoreNetObjectValue(dotnetcli.NETValueObjectProperty* property, mcos.COSValue* value, mcos.COSInterface* node)
	{
		object obj = GetNetObject(node);
		dotnetcli.NETTypeObject* memory = (dotnetcli.NETTypeObject*)@new(16uL);
		bool flag = false;
		dotnetcli.NETTypeObject* item;
		try
		{
			if (memory != null)
			{
				*(long*)memory = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(obj)).ToInt64();
				item = memory;
				flag = true;
			}
			else
			{
				item = null;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete(memory, 16uL);
			}
		}
		// The handle inside item stays allocated until DeleteNetTypeObject or ReleaseNetTypeObject
		// frees it.
		InitCosValue(value, (void*)item);
		return value;
	}
	/// <summary>
	/// Frees the GCHandle, then frees the 16-byte block when bit 0 of flags is set; with flags 0
	/// only the handle is released. ReleaseNetTypeObject is the handle-only form.
	/// </summary>
	internal static unsafe void* DeleteNetTypeObject(dotnetcli.NETTypeObject* self /* this */, uint flags)
	{
		FreeHandle((gcroot<object>*)self);
		if ((flags & 1) != 0)
		{
			delete(self, 16uL);
		}
		return (void*)self;
	}
	internal static unsafe void ReleaseNetTypeObject(dotnetcli.NETTypeObject* self /* this */)
	{
		FreeHandle((gcroot<object>*)self);
	}
	/// <summary>
	/// Same slot reading as GetSystemType, but the target is cast to FieldInfo.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe System.Reflection.FieldInfo GetFieldInfo(gcroot<System.Reflection.FieldInfo>* self /* this */)
	{
		return (System.Reflection.FieldInfo)System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(long*)self)).Target;
	}
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe void FreeFieldInfoHandle(gcroot<System.Reflection.FieldInfo>* self /* this */)
	{
		System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(long*)self)).Free();
		*(long*)self = 0L;
	}
	/// <summary>
	/// Same allocation as SetTypeHandle, for FieldInfo; an existing handle in the slot is
	/// overwritten, not freed.
	/// </summary>
	internal static unsafe gcroot<System.Reflection.FieldInfo>* SetFieldInfoHandle(gcroot<System.Reflection.FieldInfo>* self, System.Reflection.FieldInfo t)
	{
		*(long*)self = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(t)).ToInt64();
		return self;
	}
	/// <summary>
	/// Same slot reading as GetSystemType, but the target is cast to PropertyInfo.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe System.Reflection.PropertyInfo GetPropertyInfo(gcroot<System.Reflection.PropertyInfo>* self /* this */)
	{
		return (System.Reflection.PropertyInfo)System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(long*)self)).Target;
	}
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe void FreePropertyInfoHandle(gcroot<System.Reflection.PropertyInfo>* self /* this */)
	{
		System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(long*)self)).Free();
		*(long*)self = 0L;
	}
	internal static unsafe gcroot<System.Reflection.PropertyInfo>* SetPropertyInfoHandle(gcroot<System.Reflection.PropertyInfo>* self, System.Reflection.PropertyInfo t)
	{
		*(long*)self = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(t)).ToInt64();
		return self;
	}
	/// <summary>
	/// Untyped form of the handle readers above. It returns Target without a cast, which is null if
	/// the handle's target was set to null.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe object GetHandleTarget(gcroot<object>* self /* this */)
	{
		return System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(long*)self)).Target;
	}
	/// <summary>
	/// Retargets the existing handle instead of allocating a new one. The handle rebuilt from the
	/// slot refers to the same runtime entry, so setting Target on this local copy changes what the
	/// slot reaches, while the slot value itself stays the same.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe gcroot<object>* SetHandleTarget(gcroot<object>* self /* this */, object t)
	{
		System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(long*)self));
		handle.Target = t;
		return self;
	}
	/// <summary>
	/// Frees the handle and zeroes the slot, as FreeTypeHandle does; a slot of 0 would make
	/// FromIntPtr throw.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe void FreeHandle(gcroot<object>* self /* this */)
	{
		System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(long*)self)).Free();
		*(long*)self = 0L;
	}
	/// <summary>
	/// Allocates a fresh handle and overwrites the slot, unlike SetHandleTarget. The slot should
	/// therefore not hold a live handle.
	/// </summary>
	internal static unsafe gcroot<object>* AllocateHandle(gcroot<object>* self, object t)
	{
		*(long*)self = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(t)).ToInt64();
		return self;
	}
}

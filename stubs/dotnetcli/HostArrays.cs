// Stand-in for the host's array API (mxArray): create an array of a class and dimensions, ask its class, dimensions,
// element count and data, destroy it, set its scope; cell arrays (each element a host array); convert it to another
// class (ConvertClass), copy it for a conversion (ConvertArrayForNetType); the protected-array holder; and the host's
// dictionary (its keys and values arrays).
// An array is a block of unmanaged memory (HostArray) holding its class, scope, dimensions and a pointer to its data,
// stored column by column as the host stores it.
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    [StructLayout(LayoutKind.Sequential)]
    unsafe struct HostArray
    {
        internal mxClassID classId;
        internal mxVariableScope scope;
        internal ulong ndims;
        internal ulong* dims;
        internal byte* data;
        internal mxArray_tag* keys;
        internal mxArray_tag* values;
    }

    internal static ulong mxGetElementSize(mxClassID classId)
    {
        switch (classId)
        {
            case mxClassID.mxDOUBLE_CLASS: case mxClassID.mxINT64_CLASS: case mxClassID.mxUINT64_CLASS: case mxClassID.mxCELL_CLASS: return 8;
            case mxClassID.mxSINGLE_CLASS: case mxClassID.mxINT32_CLASS: case mxClassID.mxUINT32_CLASS: return 4;
            case mxClassID.mxINT16_CLASS: case mxClassID.mxUINT16_CLASS: case mxClassID.mxCHAR_CLASS: return 2;
            case mxClassID.mxINT8_CLASS: case mxClassID.mxUINT8_CLASS: case mxClassID.mxLOGICAL_CLASS: return 1;
            default: return 0;
        }
    }

    internal static unsafe mxArray_tag* mxCreateNumericArray(ulong ndims, ulong* dims, mxClassID classId)
    {
        HostArray* a = (HostArray*)@new((ulong)sizeof(HostArray));
        a->classId = classId;
        a->scope = default(mxVariableScope);
        a->ndims = ndims;
        a->dims = (ulong*)@new(ndims * 8);
        ulong count = 1;
        for (ulong i = 0; i < ndims; i++)
        {
            a->dims[i] = dims[i];
            count *= dims[i];
        }
        ulong bytes = count * mxGetElementSize(classId);
        a->data = (byte*)@new(bytes + 1);
        for (ulong i = 0; i < bytes; i++) a->data[i] = 0;
        a->keys = null;
        a->values = null;
        return (mxArray_tag*)a;
    }

    internal static unsafe mxClassID mxGetClassID(mxArray_tag* a) => ((HostArray*)a)->classId;
    internal static unsafe ulong mxGetNumberOfDimensions(mxArray_tag* a) => ((HostArray*)a)->ndims;
    internal static unsafe ulong* mxGetDimensions(mxArray_tag* a) => ((HostArray*)a)->dims;
    internal static unsafe void* mxGetData(mxArray_tag* a) => ((HostArray*)a)->data;

    internal static unsafe ulong mxGetNumberOfElements(mxArray_tag* a)
    {
        ulong count = 1;
        for (ulong i = 0; i < ((HostArray*)a)->ndims; i++) count *= ((HostArray*)a)->dims[i];
        return count;
    }

    internal static unsafe void mxDestroyArray(mxArray_tag* a)
    {
        if (a == null) return;
        HostArray* h = (HostArray*)a;
        for (ulong i = 0; h->classId == mxClassID.mxCELL_CLASS && i < mxGetNumberOfElements(a); i++) mxDestroyArray(mxGetCell(a, i));
        mxDestroyArray(h->keys);
        mxDestroyArray(h->values);
        delete(h->dims, 0);
        delete(h->data, 0);
        delete(h, 0);
    }

    // A cell array: its data holds a host array (or null) for each element, and it destroys them with itself.
    internal static unsafe mxArray_tag* mxCreateCellArray(ulong ndims, ulong* dims) => mxCreateNumericArray(ndims, dims, mxClassID.mxCELL_CLASS);
    internal static unsafe mxArray_tag* mxGetCell(mxArray_tag* a, ulong i) => ((mxArray_tag**)((HostArray*)a)->data)[i];
    internal static unsafe void mxSetCell(mxArray_tag* a, ulong i, mxArray_tag* value) => ((mxArray_tag**)((HostArray*)a)->data)[i] = value;

    internal static unsafe void SetMxArrayScope(mxArray_tag* a, mxVariableScope scope) => ((HostArray*)a)->scope = scope;

    // A dictionary: an array of no numeric class that holds a keys array and a values array.
    internal static unsafe mxArray_tag* mxCreateDictionary(mxArray_tag* keys, mxArray_tag* values)
    {
        ulong* dims = stackalloc ulong[] { 1, 1 };
        HostArray* a = (HostArray*)mxCreateNumericArray(2, dims, mxClassID.mxUNKNOWN_CLASS);
        a->keys = keys;
        a->values = values;
        return (mxArray_tag*)a;
    }

    internal static unsafe mxArray_tag* mxGetDictionaryKeys(mxArray_tag* a) => ((HostArray*)a)->keys;
    internal static unsafe mxArray_tag* mxGetDictionaryValues(mxArray_tag* a) => ((HostArray*)a)->values;

    // Conversion to another class: a new array of the same dimensions; integers rounded and saturated as the host does.
    internal static unsafe mxArray_tag* ConvertClass(mxArray_tag* src, mxClassID classId)
    {
        HostArray* s = (HostArray*)src;
        mxArray_tag* dst = mxCreateNumericArray(s->ndims, s->dims, classId);
        ulong count = mxGetNumberOfElements(src);
        for (ulong i = 0; i < count; i++) SetElement((HostArray*)dst, i, GetElement(s, i));
        return dst;
    }

    static unsafe double GetElement(HostArray* a, ulong i)
    {
        switch (a->classId)
        {
            case mxClassID.mxDOUBLE_CLASS: return ((double*)a->data)[i];
            case mxClassID.mxSINGLE_CLASS: return ((float*)a->data)[i];
            case mxClassID.mxINT64_CLASS: return ((long*)a->data)[i];
            case mxClassID.mxUINT64_CLASS: return ((ulong*)a->data)[i];
            case mxClassID.mxINT32_CLASS: return ((int*)a->data)[i];
            case mxClassID.mxUINT32_CLASS: return ((uint*)a->data)[i];
            case mxClassID.mxINT16_CLASS: return ((short*)a->data)[i];
            case mxClassID.mxUINT16_CLASS: case mxClassID.mxCHAR_CLASS: return ((ushort*)a->data)[i];
            case mxClassID.mxINT8_CLASS: return ((sbyte*)a->data)[i];
            default: return a->data[i];
        }
    }

    static unsafe void SetElement(HostArray* a, ulong i, double v)
    {
        switch (a->classId)
        {
            case mxClassID.mxDOUBLE_CLASS: ((double*)a->data)[i] = v; break;
            case mxClassID.mxSINGLE_CLASS: ((float*)a->data)[i] = (float)v; break;
            case mxClassID.mxINT64_CLASS: ((long*)a->data)[i] = (long)ToInteger(v, long.MinValue, long.MaxValue); break;
            case mxClassID.mxUINT64_CLASS: ((ulong*)a->data)[i] = (ulong)ToInteger(v, 0, ulong.MaxValue); break;
            case mxClassID.mxINT32_CLASS: ((int*)a->data)[i] = (int)ToInteger(v, int.MinValue, int.MaxValue); break;
            case mxClassID.mxUINT32_CLASS: ((uint*)a->data)[i] = (uint)ToInteger(v, 0, uint.MaxValue); break;
            case mxClassID.mxINT16_CLASS: ((short*)a->data)[i] = (short)ToInteger(v, short.MinValue, short.MaxValue); break;
            case mxClassID.mxUINT16_CLASS: case mxClassID.mxCHAR_CLASS: ((ushort*)a->data)[i] = (ushort)ToInteger(v, 0, ushort.MaxValue); break;
            case mxClassID.mxINT8_CLASS: ((sbyte*)a->data)[i] = (sbyte)ToInteger(v, sbyte.MinValue, sbyte.MaxValue); break;
            case mxClassID.mxLOGICAL_CLASS: a->data[i] = (byte)(v != 0 ? 1 : 0); break;
            default: a->data[i] = (byte)ToInteger(v, 0, byte.MaxValue); break;
        }
    }

    static double ToInteger(double v, double min, double max)
    {
        if (double.IsNaN(v)) return 0;
        return Math.Max(min, Math.Min(max, Math.Round(v, MidpointRounding.AwayFromZero)));
    }

    // The host's conversion of an array for a named .NET type: a copy of the array, of its own class.
    internal static unsafe mxArray_tag* ConvertArrayForNetType(mxArray_tag* src, ulong numSrcDims, NativeLayouts.StreamBuffer* typeName, NativeLayouts.kt* outDims, bool check)
    {
        return ConvertClass(src, mxGetClassID(src));
    }

    // A protected array holds an array in its first word and destroys it with itself.
    internal static unsafe void DestroyProtectedMxArray(Mprotected_mxArray* p)
    {
        mxDestroyArray(*(mxArray_tag**)p);
        *(mxArray_tag**)p = null;
    }
}

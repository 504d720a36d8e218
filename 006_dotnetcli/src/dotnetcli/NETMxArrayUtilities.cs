using System;

namespace dotnetcli
{
    /// <summary>
    /// Conversion between .NET values and host arrays: numbers of each class, logical and char, strings, and arrays
    /// of these. A scalar goes to a 1x1 host array of its class, a one-dimensional array to a 1xN row, a string to a
    /// 1xN char row; back, a host array of one element gives a scalar, a vector or an empty array a one-dimensional
    /// array, any other array one of its rank, and a char array a string. Elements are stored column by column.
    /// </summary>
    static unsafe class NETMxArrayUtilities
    {
        public static mxArray_tag* convertNetObjectToMxArray(object obj)
        {
            NETConversionMaps maps = NETConversionMaps.Instance;
            Array values;
            if (obj == null)
            {
                values = new double[0];
            }
            else if (obj is string)
            {
                values = ((string)obj).ToCharArray();
            }
            else if (maps.IsPrimitiveType(obj.GetType()))
            {
                values = Array.CreateInstance(obj.GetType(), 1);
                values.SetValue(obj, 0);
            }
            else if (obj.GetType().IsArray && obj.GetType().GetArrayRank() == 1 && maps.IsPrimitiveType(obj.GetType().GetElementType()))
            {
                values = (Array)obj;
            }
            else
            {
                throw new ArgumentException("No conversion of " + obj.GetType().FullName + " to a host array.");
            }

            mxClassID classId = maps.ClassOfType[values.GetType().GetElementType()];
            ulong* dims = stackalloc ulong[2];
            dims[0] = obj == null ? 0UL : 1UL;
            dims[1] = (ulong)values.Length;
            mxArray_tag* array = Module1.mxCreateNumericArray(2, dims, classId);
            void* data = Module1.mxGetData(array);
            for (int i = 0; i < values.Length; i++)
            {
                SetElement(classId, data, i, values.GetValue(i));
            }
            return array;
        }

        public static object convertMxArrayToNetObject(mxArray_tag* mArray)
        {
            mxClassID classId = Module1.mxGetClassID(mArray);
            void* data = Module1.mxGetData(mArray);
            int count = (int)Module1.mxGetNumberOfElements(mArray);
            Type type = getNetTypeFromMxArray(mArray);
            if (type == typeof(string))
            {
                return new string((char*)data, 0, count);
            }
            if (!type.IsArray)
            {
                return GetElement(classId, data, 0);
            }

            int rank = type.GetArrayRank();
            ulong* dims = Module1.mxGetDimensions(mArray);
            int[] lengths = new int[rank];
            for (int d = 0; d < rank; d++)
            {
                lengths[d] = rank == 1 ? count : (int)dims[d];
            }
            Array result = Array.CreateInstance(type.GetElementType(), lengths);
            int[] subscripts = new int[rank];
            for (int i = 0; i < count; i++)
            {
                // column by column: the first subscript varies fastest
                for (int d = 0, rest = i; d < rank; d++)
                {
                    subscripts[d] = rest % lengths[d];
                    rest /= lengths[d];
                }
                result.SetValue(GetElement(classId, data, i), subscripts);
            }
            return result;
        }

        public static Type getNetTypeFromMxArray(mxArray_tag* mArray)
        {
            mxClassID classId = Module1.mxGetClassID(mArray);
            Type elementType;
            if (classId == mxClassID.mxCHAR_CLASS)
            {
                return typeof(string);
            }
            if (!NETConversionMaps.Instance.TypeOfClass.TryGetValue(classId, out elementType))
            {
                throw new ArgumentException("No .NET type for host arrays of class " + classId + ".");
            }

            ulong ndims = Module1.mxGetNumberOfDimensions(mArray);
            ulong* dims = Module1.mxGetDimensions(mArray);
            ulong count = Module1.mxGetNumberOfElements(mArray);
            if (count == 1)
            {
                return elementType;
            }
            if (count == 0 || (ndims == 2 && (dims[0] == 1 || dims[1] == 1)))
            {
                return elementType.MakeArrayType();
            }
            return elementType.MakeArrayType((int)ndims);
        }

        private static void SetElement(mxClassID classId, void* data, int i, object value)
        {
            switch (classId)
            {
                case mxClassID.mxDOUBLE_CLASS: ((double*)data)[i] = (double)value; break;
                case mxClassID.mxSINGLE_CLASS: ((float*)data)[i] = (float)value; break;
                case mxClassID.mxINT64_CLASS: ((long*)data)[i] = (long)value; break;
                case mxClassID.mxUINT64_CLASS: ((ulong*)data)[i] = (ulong)value; break;
                case mxClassID.mxINT32_CLASS: ((int*)data)[i] = (int)value; break;
                case mxClassID.mxUINT32_CLASS: ((uint*)data)[i] = (uint)value; break;
                case mxClassID.mxINT16_CLASS: ((short*)data)[i] = (short)value; break;
                case mxClassID.mxUINT16_CLASS: ((ushort*)data)[i] = (ushort)value; break;
                case mxClassID.mxINT8_CLASS: ((sbyte*)data)[i] = (sbyte)value; break;
                case mxClassID.mxUINT8_CLASS: ((byte*)data)[i] = (byte)value; break;
                case mxClassID.mxLOGICAL_CLASS: ((byte*)data)[i] = (byte)((bool)value ? 1 : 0); break;
                case mxClassID.mxCHAR_CLASS: ((char*)data)[i] = (char)value; break;
            }
        }

        private static object GetElement(mxClassID classId, void* data, int i)
        {
            switch (classId)
            {
                case mxClassID.mxDOUBLE_CLASS: return ((double*)data)[i];
                case mxClassID.mxSINGLE_CLASS: return ((float*)data)[i];
                case mxClassID.mxINT64_CLASS: return ((long*)data)[i];
                case mxClassID.mxUINT64_CLASS: return ((ulong*)data)[i];
                case mxClassID.mxINT32_CLASS: return ((int*)data)[i];
                case mxClassID.mxUINT32_CLASS: return ((uint*)data)[i];
                case mxClassID.mxINT16_CLASS: return ((short*)data)[i];
                case mxClassID.mxUINT16_CLASS: return ((ushort*)data)[i];
                case mxClassID.mxINT8_CLASS: return ((sbyte*)data)[i];
                case mxClassID.mxUINT8_CLASS: return ((byte*)data)[i];
                case mxClassID.mxLOGICAL_CLASS: return ((byte*)data)[i] != 0;
                default: return ((char*)data)[i];
            }
        }
    }
}

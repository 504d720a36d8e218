using System;

namespace dotnetcli
{
    /// <summary>
    /// Conversion between .NET values and host arrays: numbers of each class, logical and char, strings, and arrays
    /// of these. A scalar goes to a 1x1 host array of its class, a one-dimensional array to a 1xN row, an array of
    /// higher rank to a host array of its dimensions, a string to a 1xN char row, and a jagged array T[][] to a 1xN
    /// cell array of rows; back, a host array of one element gives a scalar, a vector or an empty array a
    /// one-dimensional array, any other array one of its rank, a char array a string, and a cell array of vectors of
    /// one class a jagged array. Elements are stored column by column.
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
            else if (obj.GetType().IsArray && maps.IsPrimitiveType(obj.GetType().GetElementType()))
            {
                values = (Array)obj;
            }
            else if (Module1.IsJaggedArrayType(obj.GetType()) && maps.IsPrimitiveType(obj.GetType().GetElementType().GetElementType()))
            {
                return convertJaggedArrayToCellArray((Array)obj);
            }
            else
            {
                throw new ArgumentException("No conversion of " + obj.GetType().FullName + " to a host array.");
            }

            mxClassID classId = maps.ClassOfType[values.GetType().GetElementType()];
            int rank = values.Rank, ndims = Math.Max(rank, 2);
            int[] lengths = new int[rank];
            ulong* dims = stackalloc ulong[ndims];
            dims[0] = obj == null ? 0UL : 1UL;
            for (int d = 0; d < rank; d++)
            {
                lengths[d] = values.GetLength(d);
                dims[rank == 1 ? 1 : d] = (ulong)lengths[d];
            }
            mxArray_tag* array = Module1.mxCreateNumericArray((ulong)ndims, dims, classId);
            void* data = Module1.mxGetData(array);
            for (int i = 0; i < values.Length; i++)
            {
                SetElement(classId, data, i, values.GetValue(Subscripts(i, lengths)));
            }
            return array;
        }

        private static mxArray_tag* convertJaggedArrayToCellArray(Array rows)
        {
            ulong* dims = stackalloc ulong[] { 1, (ulong)rows.Length };
            mxArray_tag* cells = Module1.mxCreateCellArray(2, dims);
            for (int r = 0; r < rows.Length; r++)
            {
                Module1.mxSetCell(cells, (ulong)r, convertNetObjectToMxArray(rows.GetValue(r)));
            }
            return cells;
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
            if (classId != mxClassID.mxCELL_CLASS)
            {
                return convertMxArrayToArray(mArray, type);
            }

            Array rows = Array.CreateInstance(type.GetElementType(), count);
            for (int r = 0; r < count; r++)
            {
                rows.SetValue(convertMxArrayToArray(Module1.mxGetCell(mArray, (ulong)r), type.GetElementType()), r);
            }
            return rows;
        }

        // The elements of a host array as a .NET array of the type, of rank one for a vector or an empty array.
        private static Array convertMxArrayToArray(mxArray_tag* mArray, Type type)
        {
            mxClassID classId = Module1.mxGetClassID(mArray);
            void* data = Module1.mxGetData(mArray);
            int count = (int)Module1.mxGetNumberOfElements(mArray);
            int rank = type.GetArrayRank();
            ulong* dims = Module1.mxGetDimensions(mArray);
            int[] lengths = new int[rank];
            for (int d = 0; d < rank; d++)
            {
                lengths[d] = rank == 1 ? count : (int)dims[d];
            }
            Array result = Array.CreateInstance(type.GetElementType(), lengths);
            for (int i = 0; i < count; i++)
            {
                result.SetValue(GetElement(classId, data, i), Subscripts(i, lengths));
            }
            return result;
        }

        // The subscripts of the i-th element of an array of these lengths, column by column: the first varies fastest.
        private static int[] Subscripts(int i, int[] lengths)
        {
            int[] subscripts = new int[lengths.Length];
            for (int d = 0; d < lengths.Length; d++)
            {
                subscripts[d] = i % lengths[d];
                i /= lengths[d];
            }
            return subscripts;
        }

        public static Type getNetTypeFromMxArray(mxArray_tag* mArray)
        {
            mxClassID classId = Module1.mxGetClassID(mArray);
            Type elementType;
            if (classId == mxClassID.mxCHAR_CLASS)
            {
                return typeof(string);
            }
            if (classId == mxClassID.mxCELL_CLASS)
            {
                return getJaggedArrayTypeFromCellArray(mArray);
            }
            if (!NETConversionMaps.Instance.TypeOfClass.TryGetValue(classId, out elementType))
            {
                throw new ArgumentException("No .NET type for host arrays of class " + classId + ".");
            }

            if (Module1.mxGetNumberOfElements(mArray) == 1)
            {
                return elementType;
            }
            if (IsVectorOrEmpty(mArray))
            {
                return elementType.MakeArrayType();
            }
            return elementType.MakeArrayType((int)Module1.mxGetNumberOfDimensions(mArray));
        }

        // A cell array whose elements are all vectors (or empty) of one class stands for T[][], T being that class's type.
        private static Type getJaggedArrayTypeFromCellArray(mxArray_tag* mArray)
        {
            Type elementType = null;
            for (ulong i = 0; i < Module1.mxGetNumberOfElements(mArray); i++)
            {
                mxArray_tag* row = Module1.mxGetCell(mArray, i);
                Type rowType = null;
                if (row == null || !IsVectorOrEmpty(row) || !NETConversionMaps.Instance.TypeOfClass.TryGetValue(Module1.mxGetClassID(row), out rowType)
                    || (elementType != null && rowType != elementType))
                {
                    elementType = null;
                    break;
                }
                elementType = rowType;
            }
            if (elementType == null)
            {
                throw new ArgumentException("No .NET type for a host cell array that does not hold vectors of one class.");
            }
            return elementType.MakeArrayType().MakeArrayType();
        }

        private static bool IsVectorOrEmpty(mxArray_tag* mArray)
        {
            ulong* dims = Module1.mxGetDimensions(mArray);
            return Module1.mxGetNumberOfElements(mArray) == 0 || (Module1.mxGetNumberOfDimensions(mArray) == 2 && (dims[0] == 1 || dims[1] == 1));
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

using System;
using System.Collections.Generic;

namespace dotnetcli
{
    /// <summary>
    /// The .NET types that convert to a host array class of their own (numbers, logical, char), and that class.
    /// </summary>
    class NETConversionMaps
    {
        public static readonly NETConversionMaps Instance = new NETConversionMaps();

        public readonly Dictionary<Type, mxClassID> ClassOfType = new Dictionary<Type, mxClassID>
        {
            { typeof(double), mxClassID.mxDOUBLE_CLASS }, { typeof(float), mxClassID.mxSINGLE_CLASS },
            { typeof(long), mxClassID.mxINT64_CLASS }, { typeof(ulong), mxClassID.mxUINT64_CLASS },
            { typeof(int), mxClassID.mxINT32_CLASS }, { typeof(uint), mxClassID.mxUINT32_CLASS },
            { typeof(short), mxClassID.mxINT16_CLASS }, { typeof(ushort), mxClassID.mxUINT16_CLASS },
            { typeof(sbyte), mxClassID.mxINT8_CLASS }, { typeof(byte), mxClassID.mxUINT8_CLASS },
            { typeof(bool), mxClassID.mxLOGICAL_CLASS }, { typeof(char), mxClassID.mxCHAR_CLASS },
        };

        public readonly Dictionary<mxClassID, Type> TypeOfClass = new Dictionary<mxClassID, Type>();

        private NETConversionMaps()
        {
            foreach (KeyValuePair<Type, mxClassID> entry in ClassOfType)
            {
                TypeOfClass[entry.Value] = entry.Key;
            }
        }

        public bool IsPrimitiveType(Type t)
        {
            return ClassOfType.ContainsKey(t);
        }
    }
}

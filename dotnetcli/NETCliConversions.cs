/*
 * Offers public static entry points that forward conversions between .NET objects and mxArray_tag
 * pointers to NETMxArrayUtilities unchanged.
 */
using System;

namespace dotnetcli
{
    public abstract class NETCliConversions
    {
        public unsafe static mxArray_tag* convertNetObjectToMxArray(object obj)
        {
            return NETMxArrayUtilities.convertNetObjectToMxArray(obj);
        }

        public unsafe static Object convertMxArrayToNetObject(mxArray_tag* mArray)
        {
            return NETMxArrayUtilities.convertMxArrayToNetObject(mArray);
        }
    }
}

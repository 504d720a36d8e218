/*
 * Assembly attribute that may be applied repeatedly and accepts a string it does not store.
 */
using System;

namespace vc.cppcli.attributes.InlineNamespaces
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
        public CppInlineNamespaceAttribute(string attr)
        { }
    }
}

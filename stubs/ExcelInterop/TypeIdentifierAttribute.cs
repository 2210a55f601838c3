// Part of the stand-in for Excel driven through Office Interop (COM).
using System;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// The report library's interop files mark their types [TypeIdentifier], as embedded interop
    /// types. Compiled into this ordinary assembly that mark would hide them from its users, so this
    /// attribute, nearer in scope than System.Runtime.InteropServices', takes it and means nothing.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Enum)]
    internal sealed class TypeIdentifierAttribute : Attribute
    {
        public TypeIdentifierAttribute()
        {
        }

        public TypeIdentifierAttribute(string scope, string identifier)
        {
        }
    }
}

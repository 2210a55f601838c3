/*
 * Reads values from custom attributes on enum members and properties through reflection. Each
 * public method picks an attribute type and hands off to a private GetAttribut overload. The
 * object-plus-name form resolves a PropertyInfo and delegates to the PropertyInfo form, while enum
 * members are looked up by their ToString name. Each lookup returns the payload of the first
 * matching attribute, or null when the member or the attribute is absent.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Resources;

namespace DorriLor.commons.help.file.attribut
{
    public class AttributHelper
    {
        public static string GetDescriptionEx(Enum owen)
        {
            var result = GetAttribut<DescriptionEx>(owen);
            if (result == null) return null;
            // Value is cast directly, so a non-string payload would throw here instead of giving
            // null.
            return (string)result;
        }

        public static string GetDescriptionEx(object owen, string propertyName)
        {
            var result = GetAttribut<DescriptionEx>(owen, propertyName);
            if (result == null) return null;
            return (string)result;
        }

        public static string GetDescriptionEx(PropertyInfo pi)
        {
            var result = GetAttribut<DescriptionEx>(pi);
            if (result == null) return null;
            return (string)result;
        }

        public static object GetDefaultValueEx(object owen, string propertyName)
        {
            var result = GetAttribut<DefaultValueEx>(owen, propertyName);
            if (result == null) return null;
            return result;
        }

        public static object GetDefaultValueEx(PropertyInfo pi)
        {
            var result = GetAttribut<DefaultValueEx>(pi);
            if (result == null) return null;
            return result;
        }

        public static object GetDisplayName(object owen, string propertyName)
        {
            // DisplayNameAttribute is read through its DisplayName underneath.
            object result = GetAttribut<System.ComponentModel.DisplayNameAttribute>(owen, propertyName);
            if (result == null) return null;
            return result;
        }

        public static object GetDisplayName(PropertyInfo pi)
        {
            object result = GetAttribut<System.ComponentModel.DisplayNameAttribute>(pi);
            if (result == null) return null;
            return result;
        }

        /// <summary>
        /// The member is found by the name ToString gives, so a combined flags value ("A, B") or an
        /// undefined number has no matching member and the result is null. Unlike the PropertyInfo
        /// path, there is no DisplayNameAttribute case here, so only AbstractCustomAttribute
        /// subclasses can be read.
        /// </summary>
        private static object GetAttribut<TAttribut>(Enum owen)
        {
            if (owen == null) return null;
            Type type = owen.GetType();
            string memberName = owen.ToString();
            MemberInfo[] mi = type.GetMember(memberName);
            if (mi == null) return null;
            if (mi.Length <= 0) return null;
            // With inherit true, attributes declared on base members count too, and only the first
            // one found is used.
            object[] attbs = mi[0].GetCustomAttributes(typeof(TAttribut), true);
            if (attbs == null) return null;
            if (attbs.Length <= 0) return null;
            var ac = (AbstractCustomAttribute)attbs[0];
            return ac.Value;
        }

        private static object GetAttribut<TAttribut>(object owen, string propertyName)
        {
            if (owen == null) return null;
            Type type = owen.GetType();
            // An unknown name makes GetProperty return null, which the PropertyInfo overload turns
            // into a null result.
            PropertyInfo pi = type.GetProperty(propertyName);
            return GetAttribut<TAttribut>(pi);
        }

        private static object GetAttribut<TAttribut>(PropertyInfo pi)
        {
            if (pi == null) return null;
            var attbs = pi.GetCustomAttributes(typeof(TAttribut), true);
            if (attbs == null) return null;
            if (attbs.Length == 0) return null;
            // DisplayNameAttribute is checked first and its DisplayName string is returned;
            // DefaultValueEx and DescriptionEx derive from AbstractCustomAttribute and yield its
            // Value.
            var dn = attbs[0] as System.ComponentModel.DisplayNameAttribute;
            if (dn != null) return dn.DisplayName;
            var ac = (AbstractCustomAttribute)attbs[0];
            return ac.Value;
        }
    }

    /// <summary>
    /// Allows string, int, bool or enum defaults; the value comes back as object, so callers cast it
    /// to the property's type.
    /// </summary>
    public class DefaultValueEx : AbstractCustomAttribute
    {
        public DefaultValueEx(string value) : base(value) { }
        public DefaultValueEx(int value) : base(value) { }
        public DefaultValueEx(bool value) : base(value) { }
        public DefaultValueEx(object value) : base(value) { }
    }

    public class DescriptionEx : AbstractCustomAttribute
    {
        /// <summary>
        /// Only a string constructor exists, which matches the direct string cast in
        /// GetDescriptionEx.
        /// </summary>
        public DescriptionEx(string value) : base(value) { }
    }
}

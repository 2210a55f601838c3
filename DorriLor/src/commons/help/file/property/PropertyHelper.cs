/*
 * Reflection helpers over public properties: reads, conditional writes, list appends and name
 * listing. The name-based overloads resolve a PropertyInfo with GetProperty and defer to the
 * PropertyInfo overloads, which hold the null checks and the overwrite rules. CloneA2B and
 * PropertyAttributeHelper are built on GetValue and SetValue.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Resources;

namespace DorriLor.commons.help.file.property
{
    public class PropertyHelper
    {
        /// <summary>
        /// value_obj is read with the PropertyInfo objects of owen's type, so it must be of that
        /// type or a subtype, or reflection throws; null source values are skipped by SetValue.
        /// </summary>
        public static bool CloneA2B(object owen, object value_obj)
        {
            Type type = owen.GetType();
            PropertyInfo[] pis = type.GetProperties();
            if (pis == null) return false;
            foreach (var pi in pis)
            {
                var value = GetValue(value_obj, pi);
                SetValue(owen, pi, value, true);
            }
            return true;
        }

        public static int AddValue(object owen, string propertyName, object value, bool overwrite)
        {
            if (StringHelper.IsNullOrEmpty(propertyName)) return -1;
            Type type = owen.GetType();
            PropertyInfo pi = type.GetProperty(propertyName);
            return AddValue(owen, pi, value, overwrite);
        }

        /// <summary>
        /// Returns -1 for null arguments or a read-only property, 0 when the property holds no
        /// list, and otherwise the list's count after the call. For example, list [a, b] with value
        /// a and overwrite true becomes [b, a] with count 2; with overwrite false it stays [a, b]
        /// and 2 is returned.
        /// </summary>
        public static int AddValue(object owen, PropertyInfo property, object value, bool overwrite)
        {
            if (owen == null) return -1;
            if (property == null) return -1;
            if (value == null) return -1;
            if (!property.CanWrite) return -1;
            IList list = (IList)property.GetValue(owen, null);
            if (list == null) return 0;
            if (list.IndexOf(value) >= 0 && !overwrite)
            {
                return list.Count;
            }
            //为了到达唯一如果是替换模式则删除已存在的对象
            list.Remove(value);//如果不存在，不会删除
            list.Add(value);
            property.SetValue(owen, list, null);
            return list.Count;
        }

        public static object SetValue(object owen, string propertyName, object value, bool overwrite)
        {
            // An empty name returns a boxed -1 rather than null, and an unknown name returns null
            // through the PropertyInfo overload; GetValue(string) behaves the same way.
            if (StringHelper.IsNullOrEmpty(propertyName)) return -1;
            Type type = owen.GetType();
            PropertyInfo pi = type.GetProperty(propertyName);
            return SetValue(owen, pi, value, overwrite);
        }

        /// <summary>
        /// Returns the value held afterwards: the existing one when it is set and overwrite is
        /// false or the property is read-only, the new one after writing, and null when any
        /// argument is null, so a null value never clears a property.
        /// </summary>
        public static object SetValue(object owen, PropertyInfo property, object value, bool overwrite)
        {
            if (owen == null) return null;
            if (property == null) return null;
            if (value == null) return null;
            object o = property.GetValue(owen, null);
            if (o != null && !overwrite) return o;
            if (!property.CanWrite) return o;
            property.SetValue(owen, value, null);
            return value;
        }

        public static object GetValue(object owen, string propertyName)
        {
            if (StringHelper.IsNullOrEmpty(propertyName)) return -1;
            Type type = owen.GetType();
            PropertyInfo pi = type.GetProperty(propertyName);
            return GetValue(owen, pi);
        }

        public static object GetValue(object owen, PropertyInfo property)
        {
            if (owen == null) return null;
            if (property == null) return null;
            return property.GetValue(owen, null);
        }

        public static List<string> GetNames(object owen)
        {
            return GetNames(owen, null, -1);
        }

        /// <summary>
        /// Without a filter, every name is returned. With startIndex &gt;= 0, the first occurrence
        /// of filter must sit exactly at that index, so filter "Id" with startIndex 0 keeps
        /// "IdCard" but not "UserId". A negative startIndex keeps any name that contains filter.
        /// </summary>
        public static List<string> GetNames(object owen, string filter, int startIndex)
        {
            if (owen == null) return null;
            Type type = owen.GetType();
            PropertyInfo[] pis = type.GetProperties();
            if (pis == null) return null;
            List<string> names = new List<string>();
            if (StringHelper.IsNullOrEmpty(filter))
            {
                foreach (var pi in pis)
                    names.Add(pi.Name);
            }
            else
            {
                if (startIndex >= 0)
                {
                    foreach (var pi in pis)
                    {
                        string name = pi.Name;
                        if (name.IndexOf(filter) == startIndex) names.Add(name);
                    }
                }
                else
                {
                    foreach (var pi in pis)
                    {
                        string name = pi.Name;
                        if (name.IndexOf(filter) >= 0) names.Add(name);
                    }
                }
            }
            return names;
        }
    }
}

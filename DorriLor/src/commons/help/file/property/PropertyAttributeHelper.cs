/*
 * Fills or copies an object's public property values through reflection, using PropertyHelper for
 * reads and writes and AttributHelper for attribute payloads. The two Update methods read each
 * property and pass the matching attribute value to PropertyHelper.SetValue with overwrite on.
 * Whether a property gets written is therefore decided here, by the null check and the overwrite
 * flag. CopyFromAnother pairs the properties of two types by name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using DorriLor.commons.help.file.attribut;

namespace DorriLor.commons.help.file.property
{
    public class PropertyAttributeHelper
    {
        public static void UpdateFromDefaultValueEx(object obj, bool overwrite)
        {
            if (obj == null) return;

            PropertyInfo[] properties = obj.GetType().GetProperties();
            foreach (var p in properties)
            {
                if (p.GetType() == typeof(System.Collections.IList))
                {
                    UpdateFromDefaultValueEx(p.GetValue(obj, null), overwrite);
                    continue;
                }

                object value = PropertyHelper.GetValue(obj, p);
                // A null property gets the attribute value if it is writable, and a set property
                // gets it only when overwrite is true. A property without DefaultValueEx yields
                // null, and SetValue ignores null values, so that property keeps whatever it held.
                if (value == null)
                {
                    object defaultValue = AttributHelper.GetDefaultValueEx(p);
                    PropertyHelper.SetValue(obj, p, defaultValue, true);
                }
                else
                {
                    if (overwrite)
                    {
                        object defaultValue = AttributHelper.GetDefaultValueEx(p);
                        PropertyHelper.SetValue(obj, p, defaultValue, true);
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same flow as UpdateFromDefaultValueEx, but the value written is the
        /// DisplayNameAttribute text, and properties without that attribute keep their value.
        /// </summary>
        public static void UpdateFromDisplayName(object obj, bool overwrite)
        {
            if (obj == null) return;

            PropertyInfo[] properties = obj.GetType().GetProperties();
            foreach (var p in properties)
            {
                if (p.GetType() == typeof(System.Collections.IList))
                {
                    UpdateFromDisplayName(p.GetValue(obj, null), overwrite);
                    continue;
                }

                object value = PropertyHelper.GetValue(obj, p);
                if (value == null)
                {
                    object displayName = AttributHelper.GetDisplayName(p);
                    PropertyHelper.SetValue(obj, p, displayName, true);
                }
                else
                {
                    if (overwrite)
                    {
                        object displayName = AttributHelper.GetDisplayName(p);
                        PropertyHelper.SetValue(obj, p, displayName, true);
                    }
                }
            }
        }

        /// <summary>
        /// Returns obj after copying, returns obj untouched when another is null, and returns null
        /// when obj is null. Because SetValue drops null values, a null on the source side never
        /// clears the target, and read-only target properties are skipped inside SetValue.
        /// </summary>
        public static object CopyFromAnother(Type objType, object obj, Type anotherType, object another)
        {
            if (another == null) return obj;
            if (obj == null) return null;

            PropertyInfo[] objProperties = objType.GetProperties();
            PropertyInfo[] anotherProperties = anotherType.GetProperties();

            // Properties are paired by name; mismatched types fail silently in the catch.
            int size = objProperties.Length;
            for (int i = 0; i < size; i ++ )
            {
                PropertyInfo p = objProperties[i];
                // Properties missing from anotherType are skipped.
                PropertyInfo r = Array.Find(anotherProperties, a => a.Name == p.Name);
                if (r == null) continue;
                try
                {
                    object value = PropertyHelper.GetValue(another, r);
                    PropertyHelper.SetValue(obj, p, value, true);
                }
                catch(Exception ){}
            }
            return obj;
        }
    }
}

/*
 * Wraps a non-generic Hashtable of key/value pairs and adds a reverse lookup from value to key
 * plus a sorted listing of values.
 */
using System;
using System.Collections.Generic;

namespace DorriLor.commons.help.data
{
    public class KeyValueList
    {
        /// <summary>
        /// 用于保存显示值及带符号的转化值。
        /// </summary>
        private System.Collections.Hashtable m_htbData = new System.Collections.Hashtable();

        public void Add(Object key, Object value)
        {
            // Hashtable.Add throws ArgumentException on a duplicate key and ArgumentNullException
            // on a null key.
            m_htbData.Add(key, value);
        }

        public void Clear()
        {
            m_htbData.Clear();
        }

        public int Count
        {
            get { return m_htbData.Count; }
        }

        public Object IndexOf(Object item)
        {
            return IndexOf(item, null);
        }

        /// <summary>
        /// This is a linear search over every entry. A null default becomes the boxed int -1, so
        /// the result is either a matching key or that default. When several keys share a value,
        /// Hashtable enumeration order decides which key is returned.
        /// </summary>
        public Object IndexOf(Object item, Object default_value)
        {
            if (default_value == null)
            {
                default_value = -1;
            }
            if (item == null)
            {
                return default_value;
            }
            foreach (var key in m_htbData.Keys)
            {
                var value = m_htbData[key];
                if (value.Equals(item))
                {
                    return key;
                }
            }

            return default_value;
        }

        /// <summary>
        /// 取得排序后的所有值
        /// </summary>
        /// <returns></returns>
        public Object[] GetValues()
        {
            List<Object> list = new List<Object>();
            foreach (var key in m_htbData.Keys)
            {
                list.Add(m_htbData[key]);
            }

            // List.Sort uses the default comparer, so all values must be mutually comparable (for
            // example all ints or all strings), or Sort throws InvalidOperationException.
            list.Sort();

            return list.ToArray();
        }
    }
}

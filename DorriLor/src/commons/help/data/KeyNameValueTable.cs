/*
 * Holds an ordered list of KeyNameValueItem entries keyed by integer ID, each with a name, an
 * untyped value and a visibility flag. Only SetKeyName creates entries. The SetKeyValue overloads
 * and SetkeyVisible look up an existing entry and do nothing when none exists, so names must be
 * registered before values. GetKeyNameValueItemList returns the visible entries in insertion order
 * as a new list that shares the item objects.
 */
using System;
using System.Collections.Generic;
using DorriLor.commons.help;

namespace DorriLor.commons.help.data
{
    /// <summary>
    /// 键值对。
    /// </summary>
    public class KeyNameValueItem
    {
        /// <summary>
        /// Items start visible; only SetVisible changes this.
        /// </summary>
        private bool mVisible = true;

        /// <summary>
        /// 如果是Key,则这里保存的ID；如果是Value，则这里保存的是值
        /// </summary>
        public int ID { set; get; }
        /// <summary>
        /// 如果是Key,则这里保存的名子；如果是Value，则这里保存的是单位
        /// </summary>
        public String Name { set; get; }

        /// <summary>
        /// Holds a string, a bool or an int, depending on which SetKeyValue overload wrote it last.
        /// </summary>
        public object Value { set; get; }

        /// <summary>
        /// 设置是否显示
        /// </summary>
        /// <param name="visible"></param>
        public void SetVisible(bool visible)
        {
            mVisible = visible;
        }

        /// <summary>
        /// 是否显示
        /// </summary>
        /// <returns></returns>
        public bool isVisible()
        {
            return mVisible;
        }
    }

    public class KeyNameValueTable
    {
        private List<KeyNameValueItem> m_KeyNameValueItemList = new List<KeyNameValueItem>();


        public void SetKeyValue(int id, String value, String defaultString)
        {
            if (StringHelper.IsNullOrEmpty(value))
            {
                value = defaultString;
            }
            // null, empty and any casing of "none" all map to defaultString. defaultString must
            // not be null when value is empty, because ToLower is then called on it.
            if (value.ToLower().Equals("none"))
            {
                value = defaultString;
            }
            // A value for an ID that has no entry is dropped without notice, since the bool from
            // SetKeyValueCore is ignored.
            SetKeyValueCore(id, value);
        }

        public void SetKeyValue(int key, bool value)
        {
            SetKeyValueCore(key, value);
        }

        public void SetKeyValue(int key, int value)
        {
            SetKeyValueCore(key, value);
        }

        /// <summary>
        /// 设置键是否显示
        /// </summary>
        /// <param name="key"></param>
        /// <param name="visible"></param>
        public void SetkeyVisible(int key, bool visible)
        {
            KeyNameValueItem item = GetKeyNameValueItem(key);
            if (item == null)
            {
                return;
            }
            item.SetVisible(visible);
        }

        /// <summary>
        /// 只取显示内容的Key Value. 
        /// </summary>
        /// <returns></returns>
        public List<KeyNameValueItem> GetKeyNameValueItemList()
        {
            List<KeyNameValueItem> list = new List<KeyNameValueItem>();
            if (m_KeyNameValueItemList == null)
            {
                return list;
            }
            foreach (var item in m_KeyNameValueItemList)
            {
                if (item.isVisible())
                {
                    list.Add(item);
                }
            }
            return list;
        }

        /// <summary>
        /// 获取内容项
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public KeyNameValueItem GetKeyNameValueItem(int id)
        {
            // Negative IDs never match, and the lookup is a linear scan that returns the first
            // match. As a result, SetKeyName with a negative ID appends a new entry on every call.
            if (id < 0)
            {
                return null;
            }
            foreach (var item in m_KeyNameValueItemList)
            {
                if (item.ID == id)
                {
                    return item;
                }
            }
            return null;
        }

        public void SetKeyName(int id, String name)
        {
            // The first time an ID is seen, a new entry is added; after that the existing entry is
            // renamed in place. Entry order follows first registration.
            KeyNameValueItem item = GetKeyNameValueItem(id);
            if (item == null)
            {
                item = new KeyNameValueItem();
                item.ID = id;
                item.Name = name;
                m_KeyNameValueItemList.Add(item);
                return;
            }
            item.Name = name;
        }

        private bool SetKeyValueCore(int id, object value)
        {
            KeyNameValueItem item = GetKeyNameValueItem(id);
            if (item == null)
            {
                return false;
            }
            item.Value = value;
            return true;
        }
    }
}

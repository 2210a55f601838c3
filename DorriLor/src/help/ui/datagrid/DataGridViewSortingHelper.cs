/*
 * Sorts the items of a BindingSource by one property when a column header is clicked, for columns
 * whose SortMode is Programmatic. Each item gets a string key made of an ordering form of its sort
 * value, a '$' and its row key. A SortedList ordered by MutiSort holds these keys, and a
 * dictionary maps row keys back to items. The source is then cleared and refilled, ascending or
 * descending depending on the header's current sort glyph, and the glyph is flipped for the next
 * click. The whole rebuild runs while holding a lock on the source.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DorriLor.commons.help;

namespace DorriLor.help.ui.datagrid
{
    /// <summary>
    /// DataGridView表头点击自定义排序功能类。
    /// 列表须实现IComparer接口
    /// 可参见MutiSort的实现方式
    /// </summary>
    public class DataGridViewSortingHelper
    {
        /// <summary>
        /// 排序
        /// </summary>
        /// <param name="key_column_name">主键Column的DataPropertyName属性</param>
        /// <param name="dgvList"></param>
        /// <param name="sort_column_index">排序Column Index</param>
        /// <param name="sort_column_name">排序Column的DataPropertyName属性</param>
        /// <param name="source">DataGridView的数据源，BindingSource主要用来在界面控件之间提供一个对数据源的抽象</param>
        public static void SortRows(string key_column_name, DataGridView dgvList, int sort_column_index, string sort_column_name, BindingSource source)
        {
            // A bad column index throws inside the try and is swallowed, leaving the source
            // unchanged; the DataGridViewColumn overload rethrows instead.
            if (dgvList == null) return;

            try
            {
                DataGridViewColumn column = dgvList.Columns[sort_column_index];
                SortRows(key_column_name, column, sort_column_name, source);
            }
            catch (Exception e)
            {

            }
        }

        /// <summary>
        /// 排序
        /// </summary>
        /// <param name="key_column_name">主键Column的DataPropertyName属性</param>
        /// <param name="sort_column">需排序的DataGridViewColumn</param>
        /// <param name="source">DataGridView的数据源，BindingSource主要用来在界面控件之间提供一个对数据源的抽象</param>
        public static void SortRows(string key_column_name, DataGridViewColumn sort_column, BindingSource source)
        {
            if (sort_column == null) return;
            if (source == null) return;

            try
            {
                // The column's DataPropertyName is used as the name of the item property to sort
                // by.
                string sort_column_name = sort_column.DataPropertyName;
                SortRows(key_column_name, sort_column, sort_column_name, source);
            }
            catch (Exception e)
            {
                throw e;
            }

        }


        /// <summary>
        /// 排序
        /// </summary>
        /// <param name="key_column_name">主键Column的DataPropertyName属性</param>
        /// <param name="sort_column">需排序的DataGridViewColumn</param>
        /// <param name="sort_column_name">排序Column的DataPropertyName属性</param>
        /// <param name="source">DataGridView的数据源，BindingSource主要用来在界面控件之间提供一个对数据源的抽象</param>
        private static void SortRows(string key_column_name, DataGridViewColumn sort_column, string sort_column_name, BindingSource source)
        {
            if (sort_column == null) return;
            if (source == null) return;

            // Automatic columns are sorted by the grid itself and NotSortable columns not at all,
            // so only Programmatic columns go on.
            if ((sort_column.SortMode == DataGridViewColumnSortMode.Automatic)) return;
            if ((sort_column.SortMode == DataGridViewColumnSortMode.NotSortable)) return;

            // 在另外一个线程中，对BindingSource修改数据，会导致异常，“ComboBox数据源不支持回调操作 无法安排在不同线程中的回调操作！",
            lock (source)
            {
                // The values are row keys, and each string key carries the sort value first and
                // the row key after '$', so equal sort values still give different strings.
                SortedList list = new SortedList(new MutiSort());
                // Maps each row key back to its item; Dictionary.Add throws on a repeated key, so
                // row keys are expected to be unique, and the catch below absorbs that throw.
                Dictionary<object, object> ht = new Dictionary<object, object>();

                foreach (object o in source)
                {
                    try
                    {
                        // GetKey returns "" for a missing property or a null value, so it never
                        // returns null.
                        object key = GetKey(o, key_column_name);
                        object sortkey = GetKey(o, sort_column_name);

                        if (sortkey == null) sortkey = "";

                        Type key_type = sortkey.GetType();
                        if (key_type == typeof(string) || key_type == typeof(string))
                        {
                            string sort_String = sortkey.ToString();

                            // Blank text sorts by row key alone, so key 7 gives "$7".
                            if (sort_String.Trim().Length == 0)
                            {
                                string s = "$" + key;
                                list.Add(s, key);
                            }
                            else
                            {
                                string s = sortkey + "$" + key;
                                list.Add(s, key);
                            }
                        }
                        else if (key_type == typeof(int))
                        {
                            int value = Convert.ToInt32(sortkey);
                            string s = StringHelper.ToStringLite(value, 20) + "$" + key;
                            list.Add(s, key);
                        }
                        else if (key_type == typeof(long))
                        {
                            // XOR with long.MinValue flips the sign bit, turning signed order into
                            // unsigned order, and D20 pads to a fixed width so text order matches
                            // numeric order: -1 gives "09223372036854775807" and 0 gives
                            // "09223372036854775808".
                            ulong value = (ulong)((long)sortkey ^ long.MinValue);
                            string s = value.ToString("D20") + "$" + key;
                            list.Add(s, key);
                        }
                        else if (key_type == typeof(decimal) || key_type == typeof(double) || key_type == typeof(float))
                        {
                            // The double's bits are made order-preserving: negatives have all bits
                            // inverted, others get the sign bit set, and X16 gives 16 fixed hex
                            // digits. For example, 1.0 (bits 3FF0000000000000) becomes
                            // "BFF0000000000000" and -1.0 (bits BFF0000000000000) becomes
                            // "400FFFFFFFFFFFFF", so -1.0 sorts first.
                            long bits = BitConverter.DoubleToInt64Bits(Convert.ToDouble(sortkey));
                            ulong value = bits < 0 ? ~(ulong)bits : (ulong)bits | 0x8000000000000000UL;
                            string s = value.ToString("X16") + "$" + key;
                            list.Add(s, key);
                        }
                        else
                        {
                            // This covers every other type. DateTime, which GetKey returns as
                            // ticks, takes the long branch. E.g. value 5 and key 7 give "5$7".
                            string x = sortkey + "$" + key;
                            list.Add(x, key);
                        }

                        ht.Add(key, o);
                    }
                    catch
                    {

                    }
                }

                // None and Descending both lead to an ascending refill, and only Ascending leads
                // to a descending one, so the first click on a column sorts ascending.
                switch (sort_column.HeaderCell.SortGlyphDirection)
                {
                    case SortOrder.None:
                    case SortOrder.Descending:
                        {
                            source.Clear();
                            foreach (var key_str in list.GetValueList())
                            {
                                var item = ht[key_str];
                                source.Add(item);
                            }
                            sort_column.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                            break;
                        }
                    case SortOrder.Ascending:
                        {
                            source.Clear();
                            foreach (var key_str in list.GetValueList())
                            {
                                var item = ht[key_str];
                                // Inserting each item at index 0 reverses the ascending list, so
                                // A, B, C becomes C, B, A.
                                source.Insert(0, item);
                            }
                            sort_column.HeaderCell.SortGlyphDirection = SortOrder.Descending;
                            break;
                        }
                }

                // Moves the current position back to the first row after the refill.
                source.Position = 0;
            }
        }

        /// <summary>
        /// 使用反射取得指定propertyName的值
        /// 用于作为排序的Key
        /// </summary>
        /// <param name="target"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        private static object GetKey(object target, string propertyName)
        {
            // Properties are found through TypeDescriptor and matched by name ignoring case, and
            // the first match wins.
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(target);

            for (int i = 0; i < pdc.Count; i++)
            {
                if (pdc[i].Name.ToLower() == propertyName.ToLower())
                {
                    object o = pdc[i].GetValue(target);
                    if (o == null) return "";

                    Type key_type = o.GetType();
                    if (key_type == typeof(string) || key_type == typeof(string))
                    {
                        return o;
                    }
                    else if (key_type == typeof(DateTime))
                    {
                        return ((DateTime)o).Ticks;
                    }
                    else
                    {
                        return o;
                    }
                }
            }

            // No matching property gives "", so every item then sorts by row key alone.
            return "";
        }

        /// <summary>
        /// 可实现对DataGridView的第一列，升序、降序的功能 
        /// </summary>
        private class MutiSort : IComparer
        {
            private Type valueType;
            public Type ValueType
            {
                set { valueType = value; }
                get { return valueType; }
            }

            /// <summary>
            /// The value type is decided once, from the first string this comparer sees, and then
            /// kept; SortRows creates a new MutiSort for each sort.
            /// </summary>
            public bool bFirst = true;

            public MutiSort()
            {

            }

            public int Compare(object x, object y)
            {
                string str1 = (string)x;
                string str2 = (string)y;

                int result = 0; ;

                if (bFirst) this.ValueType = GetType(str1);

                bFirst = false;

                // The numeric path compares parsed doubles; if either string fails to parse, the
                // catch falls through to string comparison for that pair.
                if (this.ValueType == typeof(int))
                {
                    try
                    {
                        double num1 = Convert.ToDouble(str1);
                        double num2 = Convert.ToDouble(str2);

                        result = CompareForNumber(num1, num2);

                        return result;
                    }
                    catch (Exception ex)
                    {
                    }
                }

                result = CompareForString(str1, str2);
                return result;
            }

            private Type GetType(string value)
            {
                if (value == null) return typeof(string);

                if (IsNumber(value))
                {
                    return typeof(int);
                }
                else
                {
                    return typeof(string);
                }
            }

            private bool IsNumber(string value)
            {
                int i = value.Length;
                if (i == 0) return false;

                try
                {
                    double d = Convert.ToDouble(value);
                    return true;
                }
                catch (Exception ex)
                {

                }

                return false;
            }

            private string GetFirstValue(object value)
            {
                if (value == null) return "";
                string s = value.ToString();
                try
                {
                    // Keeps the text before the last '.', so "1.2.3" gives "1.2"; with no '.',
                    // Substring(0, -1) throws and "" is returned.
                    int index = s.LastIndexOf('.');
                    string first = s.Substring(0, index);

                    return first;
                }
                catch (Exception ex)
                {

                }

                return "";
            }

            private int CompareForNumber(int x, int y)
            {
                if (x == y) return -1;//此处升序
                else if (x < y) return -1;//此处升序
                else return 1;
            }

            /// <summary>
            /// Never returns 0: equal values report -1, the same as a smaller left value.
            /// </summary>
            private int CompareForNumber(double x, double y)
            {
                if (x == y) return -1;//此处升序
                else if (x < y) return -1;//此处升序
                else return 1;
            }

            private int CompareForNumber(long x, long y)
            {
                if (x == y) return -1; //此处升序
                else if (x < y) return -1; //此处升序
                else return 1;
            }

            private int CompareForString(string x, string y)
            {
                // string.Compare is culture-sensitive; any result of 0 or below becomes -1, so
                // equal strings also report -1, while positive results pass through.
                int value = string.Compare(x, y);

                if (value <= 0) return -1;//此处升序
                else return value;
            }
        }
    }
}

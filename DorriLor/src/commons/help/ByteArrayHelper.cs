/*
 * Static helpers for byte arrays: joining two arrays, converting between char[] and byte[] one
 * element at a time, merging a list of arrays through ByteArrayListStream, cutting an array into
 * fixed-size blocks, and copying a sub-range. The methods share no state and can be called in any
 * order. Most of them return null for null or empty input rather than throwing, but Get returns an
 * empty array for that case and null only when the copy fails.
 */
using System;
using System.Collections.Generic;
using DorriLor.commons.help.data;
using DorriLor.commons.help.data.trans;
using DorriLor.commons.help.data.trans.list;

namespace DorriLor.commons.help
{
    public class ByteArrayHelper
    {
        /// <summary>
        /// { [DATA_BEGIN] 0x00 0x00 [DATA_END]}
        /// [DATA_BEGIN] == 7
        /// [DATA_END] == 5
        /// </summary>
        public const String DATA_BEGIN = "[BEGIN]";
        public const String DATA_END = "[END]";


        /// <summary>
        /// 将dst添加到src的后面。合并成两个字节数组。
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dst"></param>
        /// <returns></returns>
        public static byte[] Append(byte[] src, byte[] dst)
        {
            // When either side is null or empty, the other array itself is returned and not
            // copied, so the result can share storage with an input; it is null only when src is
            // null and dst is null or empty.
            if (dst == null || dst.Length == 0)
            {
                return src;
            }
            if (src == null || src.Length == 0)
            {
                return dst;
            }
            // Example: a 3-byte src and a 2-byte dst give a 5-byte array, with dst starting at
            // offset 3.
            byte[] data = new byte[src.Length + dst.Length];
            Buffer.BlockCopy(src, 0, data, 0, src.Length);
            Buffer.BlockCopy(dst, 0, data, src.Length, dst.Length);

            return data;
        }

        /// <summary>
        /// char[]转byte[]
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static byte[] ToByteArray(char[] value)
        {
            if (value == null)
            {
                return null;
            }
            if (value.Length == 0)
            {
                return new byte[0];
            }
            int len = value.Length;
            byte[] temp_value = new byte[len];
            for (int i = 0; i < len; i++)
            {
                var item = value[i];
                // Convert.ToByte throws OverflowException for any char above 255, and nothing here
                // catches it, so only chars in the 0–255 range convert.
                temp_value[i] = Convert.ToByte(item);
            }
            return temp_value;
        }

        /// <summary>
        /// byte[]转char[]
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static char[] ToCharArray(byte[] value)
        {
            if (value == null)
            {
                return null;
            }
            if (value.Length == 0)
            {
                return new char[0];
            }
            int len = value.Length;
            char[] temp_value = new char[len];
            for (int i = 0; i < len; i++)
            {
                var item = value[i];
                // Each byte becomes the char with the same code (0–255); no text decoding is
                // applied.
                temp_value[i] = Convert.ToChar(item);
            }
            return temp_value;
        }

        /// <summary>
        /// 将byte的列表转成byte[]
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        public static byte[] ToByteArray(List<byte[]> values)
        {
            // A null or empty list yields null, not an empty array.
            if (values == null || values.Count <= 0)
            {
                return null;
            }
            ByteArrayListStream byteArrayListStream = new ByteArrayListStream(values);
            return byteArrayListStream.ToArray();
        }

        /// <summary>
        /// 将byte[]按块拆成多个字节数组.
        /// </summary>
        /// <param name="values"></param>
        /// <param name="block"></param>
        /// <returns></returns>
        public static List<byte[]> ToByteArrayList(byte[] values, int block)
        {
            if (values == null || values.Length <= 0)
            {
                return null;
            }
            int length = values.Length;
            int ci = 0;

            List<byte[]> list = new List<byte[]>();

            // block must be positive, because zero makes this division throw. Example: 10 bytes
            // with block 4 give mod1 = 2 full blocks (bytes 0–3 and 4–7) followed by a 2-byte
            // remainder chunk.
            long mod1 = length / block;
            if (mod1 > 0)
            {
                for (int i = 0; i < mod1; i++)
                {
                    byte[] value2 = new byte[block];
                    Buffer.BlockCopy(values, ci, value2, 0, block);
                    ci = ci + block;

                    list.Add(value2);
                }
            }
            // The remainder becomes one shorter final chunk. When length is an exact multiple of
            // block, no short chunk is added.
            int mod2 = (int)(length % block);
            if (mod2 > 0)
            {
                byte[] value2 = new byte[mod2];
                Buffer.BlockCopy(values, ci, value2, 0, mod2);
                ci = ci + mod2;
                list.Add(value2);
            }

            return list;
        }

        /// <summary>
        /// 取得子字节数组。
        /// 例如1 2 3 4 5 6 7 8 。index=4 ,length=2，返回是： 5 6
        /// </summary>
        /// <param name="src"></param>
        /// <param name="src_index"></param>
        /// <param name="src_length"></param>
        /// <returns></returns>
        public static byte[] Get(byte[] src, int src_index, int src_length)
        {
            try
            {
                // A null src or a non-positive length gives an empty array, and a negative index
                // is clamped to 0.
                if (src == null || src_length <= 0)
                {
                    return new byte[0];
                }
                if (src_index < 0) src_index = 0;

                byte[] dst = new byte[src_length];
                // Example from the summary: for 1..8 with index 4 and length 2, elements 4 and 5
                // are copied, giving 5 6. A range that runs past the end makes Array.Copy throw,
                // and the catch returns null, so callers must handle both an empty array and null.
                Array.Copy(src, src_index, dst, 0, src_length);
                return dst;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}

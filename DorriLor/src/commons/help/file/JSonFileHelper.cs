/*
 * Saves an object to a file as JSON text and reads it back. Write serializes through JSonHelper
 * into bytes, decodes them as UTF-8 text and writes that text. Read performs the same steps in
 * reverse, so the encrypted flag must match between the two calls.
 */
using System;
using System.IO;
using DorriLor.commons.help.serialize;
using DorriLor.commons.help.data.encoding;

namespace DorriLor.commons.help.file
{
    public class JSonFileHelper
    {
        public static bool Write(String real_file_path, object instance)
        {
            return Write(real_file_path, instance, false);
        }

        public static bool Write(String real_file_path, object instance, bool encrypted)
        {
            if (StringHelper.IsNullOrEmpty(real_file_path))
            {
                return false;
            }

            // Only the parent directory is ensured here; an existing file is overwritten, because
            // StreamWriter truncates it.
            FileInfo fi = new FileInfo(real_file_path);
            if (!fi.Exists)
            {
                DirectoryInfo di = fi.Directory;
                if (!di.Exists)
                {
                    di.Create();
                }
            }

            try
            {
                byte[] data = JSonHelper.JSonSerialize(instance, encrypted);

                // StreamWriter defaults to UTF-8 without a byte-order mark, which matches the
                // UTF-8 conversion used on both sides.
                TextWriter tw = new StreamWriter(real_file_path);

                String str = EncodingSystemHelper.GetEncodingString(data);
  
                tw.Write(str);
                tw.Close();
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions reach the caller, so a false result only ever means an empty path.
                throw ex;
            }
        }

        public static T Read<T>(String real_file_path)
        {
            return Read<T>(real_file_path, false);
        }

        public static T Read<T>(String real_file_path, bool encrypted)
        {
            if (StringHelper.IsNullOrEmpty(real_file_path))
            {
                // An empty path gives default(T), which is null for reference types.
                return default(T);
            }

            try
            {
                TextReader tr = new StreamReader(real_file_path);
                String str = tr.ReadToEnd();
                tr.Close();

                // The text is turned back into UTF-8 bytes before deserialization, mirroring the
                // decode in Write.
                byte[] data = EncodingSystemHelper.GetEncodingByteArray(str);

                T t;
                try
                {
                    t = JSonHelper.JSonDeserialize<T>(data, encrypted);
                    return t;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}

/*
 * Writes and reads objects as XML files, either through a Rijndael CryptoStream keyed by one
 * constant or as plain XML. Each pair is symmetric: files from EncryptAndSerialize must be read
 * with DecryptAndDeserialize, and files from OnlySerialize with OnlyDeserialize. Error handling
 * differs between the writers: the encrypted writer rethrows serialization errors, while the plain
 * writer wraps them in IOException but only logs open failures. Both readers return null on any
 * failure.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.IO;
using System.Windows.Forms;
using DorriLor.commons.help;
using log4net;

namespace WMDS.core.mds_adc.help.mds
{
    /// <summary>
    /// Helper class of Serialize (Decrypt/Encrypt) and Deserialize (Decrypt/Encrypt) 
    /// </summary>
    public class MDSFileSerializeHelper
    {
        /// <summary>
        /// Log
        /// </summary>
        private static ILog log = LogManager.GetLogger(typeof(MDSFileSerializeHelper));

        # region decrypt part

        /*******decrypt part*******/
        private const string particularKey = "KEY_PLACEHOLDER_";

        /// <summary>
        /// serialize and encrypt
        /// </summary>
        /// <param name="obj">object to serialize</param>
        /// <param name="path">save path</param>
        public static void EncryptAndSerialize(object obj, string path)
        {
            // Opening sits outside any try, so a bad path or locked file throws straight to the
            // caller; FileMode.Create truncates an existing file first.
            FileStream outStream = System.IO.File.Open(path, FileMode.Create);

            if (outStream != null)
            {
                RijndaelManaged rijndaelManaged = new RijndaelManaged();
                // The same bytes serve as both key and IV, taken from the constant through the
                // system default encoding. They must form a length Rijndael accepts, and reader
                // and writer must produce the same bytes for decryption to work.
                byte[] keyArray = System.Text.Encoding.Default.GetBytes(particularKey);
                CryptoStream cryptoStream = new CryptoStream(outStream, rijndaelManaged.CreateEncryptor(keyArray, keyArray), CryptoStreamMode.Write);

                try
                {
                    XmlSerializer serializer = new XmlSerializer(obj.GetType());
                    serializer.Serialize(cryptoStream, obj);
                    log.Debug(StringHelper.Format("[Encrypt] {0} success", path));
                }
                catch (Exception ex)
                {
                    log.Warn(StringHelper.Format("[Encrypt] {0} error. {1}", path, ex.ToString()));
                    // After logging, the original exception is rethrown so callers still see the
                    // failure.
                    throw;
                }
                finally
                {
                    // The CryptoStream must close before the file so its final padded block is
                    // flushed; closing the file first would leave the output truncated and
                    // undecryptable.
                    cryptoStream.Close();
                    outStream.Close();

                    outStream = null;
                }
            }
        }

        /// <summary>
        /// read and decrypt encripted xml 
        /// </summary>
        /// <param name="type">object type</param>
        /// <param name="path">file path</param>
        /// <returns></returns>
        public static object DecryptAndDeserialize(System.Type type, string path)
        {
            // Null is returned for a missing file, an open failure, a wrong key or malformed XML,
            // and callers cannot tell these cases apart.
            object result = null;
            FileStream inStream = null;

            try
            {
                inStream = new FileStream(path, FileMode.Open);

                if (inStream != null)
                {
                    StreamReader reader = new StreamReader(inStream);
                    byte[] desKeyArray = System.Text.Encoding.Default.GetBytes(particularKey);
                    RijndaelManaged desManaged = new RijndaelManaged();

                    // Decryption uses the same key-as-IV bytes as EncryptAndSerialize. With a
                    // different key, or with a file written by OnlySerialize, padding or XML
                    // errors surface in the catch below.
                    CryptoStream cryptoStream = new CryptoStream(inStream, desManaged.CreateDecryptor(desKeyArray, desKeyArray), CryptoStreamMode.Read);

                    try
                    {
                        XmlSerializer serializer = new XmlSerializer(type);
                        result = serializer.Deserialize(cryptoStream);

                        log.Debug(StringHelper.Format("[Decrypt] {0} success", path));
                    }
                    catch (Exception ex)
                    {
                        // Decrypt failures are logged only at Debug level, unlike open failures,
                        // which are logged at Warn.
                        log.Debug(StringHelper.Format("[Decrypt] {0} error. {1}", path, ex.ToString()));
                    }
                    finally
                    {
                        reader.Close();
                        inStream.Close();
                        inStream = null;
                    }
                }
            }
            catch (Exception ex)
            {
                log.Warn(StringHelper.Format("[Decrypt] {0} open file fail", path), ex);
            }

            return result;
        }

        #endregion


        # region clear part
        /*only serialize*/
        public static void OnlySerialize(object obj, string path)
        {
            FileStream outStream = null;
            // Serialization errors are held here and rethrown only after the finally block has
            // closed the file.
            Exception saveError = null;

            try
            {
                // If opening fails, the outer catch only logs, so the method returns normally
                // without writing.
                outStream = System.IO.File.Open(path, FileMode.Create);

                if (outStream != null)
                {
                    try
                    {
                        XmlSerializer serializer = new XmlSerializer(obj.GetType());
                        serializer.Serialize(outStream, obj);
                        log.Debug(StringHelper.Format("[Save] {0} success", path));
                    }
                    catch (Exception ex)
                    {
                        log.Warn(StringHelper.Format("[Save] {0} error. {1}", path, ex.ToString()));
                        saveError = ex;
                    }
                    finally
                    {
                        outStream.Close();

                        outStream = null;
                    }
                }
            }
            catch (Exception ex)
            {
                log.Warn(StringHelper.Format("[Save] {0} open file fail", path), ex);
            }

            if (saveError != null)
            {
                // The wrapping IOException keeps the original serializer error as its inner
                // exception.
                throw new IOException(StringHelper.Format("[Save] {0} error", path), saveError);
            }
        }

        /*only deserialize*/
        public static object OnlyDeserialize(System.Type type, string path)
        {
            // Mirrors DecryptAndDeserialize without a CryptoStream: any open or parse failure logs
            // a warning and yields null.
            object result = null;
            FileStream inStream = null;

            try
            {
                inStream = new FileStream(path, FileMode.Open);

                if (inStream != null)
                {
                    try
                    {
                        XmlSerializer serializer = new XmlSerializer(type);
                        // XmlSerializer throws InvalidOperationException for XML that does not
                        // match the type, and the catch turns that into a null result.
                        result = serializer.Deserialize(inStream);
                        log.Debug(StringHelper.Format("[Open] {0} success", path));
                    }
                    catch (Exception ex)
                    {
                        log.Warn(StringHelper.Format("[Open] {0} error. {1}", path, ex.ToString()));
                    }
                    finally
                    {
                        inStream.Close();
                        inStream = null;
                    }
                }
            }
            catch (Exception ex)
            {
                log.Warn(StringHelper.Format("[Open] {0} open file fail", path), ex);
            }

            return result;
        }
        #endregion
    }
}

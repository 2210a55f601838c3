/*
 * Encrypts UTF-8 text into Base64 ciphertext and decrypts it back. Each public pair builds an
 * ICryptoTransform and hands it to the shared Encrypt or Decrypt, which do the stream work. The
 * one-argument overloads take their key from GetKey, which turns the static ParticularKey into
 * bytes. The DES-named pair sets up Rijndael in ECB mode with zero padding. The AES-named pair
 * uses RijndaelManaged defaults and passes the key as the IV too, so text must be decrypted by the
 * same pair that encrypted it.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace DorriLor.commons.help
{
    public class CryptoStreamHelper
    {
        /// <summary>
        /// This is a public mutable static, so changing it changes the key for every later
        /// one-argument call. Its byte length under Encoding.Default must be a valid Rijndael key
        /// size of 16, 24 or 32 bytes.
        /// </summary>
        public static string ParticularKey = "YOUR_16_CHAR_KEY";
        
        public static byte[] GetKey()
        {
        	// Encoding.Default follows the platform's default encoding, so the same string can
        	// give different key bytes on differently configured machines.
        	return Encoding.Default.GetBytes (ParticularKey);
        }
        
        public static string DESDecrypt(string strSource)
        {
        	byte[] key = GetKey ();
        	return DESDecrypt (strSource, key);
        }
        
        public static string DESEncrypt(string strSource)
        {
        	byte[] key = GetKey ();
        	return DESEncrypt (strSource, key);
        }
        
        /// <summary>
        /// Rijndael（ECB，零填充）解密
        /// </summary>
        public static string DESDecrypt(string strSource, byte[] key)
        {
            SymmetricAlgorithm rm = Rijndael.Create();
            rm.Key = key;
            rm.Mode = CipherMode.ECB;
            // Zero padding fills the last block with 0 bytes that decryption cannot tell apart
            // from data.
            rm.Padding = PaddingMode.Zeros;

            ICryptoTransform cryptoTransform = rm.CreateDecryptor();
            // Trimming '\0' removes the zero padding, but it also removes any trailing '\0'
            // characters that were in the original text.
            return Decrypt(strSource, key, cryptoTransform).TrimEnd('\0');
        }

        /// <summary>
        /// Rijndael（ECB，零填充）加密
        /// </summary>
        public static string DESEncrypt(string strSource, byte[] key)
        {
            SymmetricAlgorithm rm = Rijndael.Create();
            rm.Key = key;
            rm.Mode = CipherMode.ECB;
            rm.Padding = PaddingMode.Zeros;

            ICryptoTransform cryptoTransform = rm.CreateEncryptor();

            return Encrypt(strSource, key, cryptoTransform);
        }

        /// <summary>
        /// AES类型的解密
        /// </summary>
        public static string AESDecrypt(string strSource)
        {
            byte[] key = GetKey();
            return AESDecrypt(strSource, key);
        }

        /// <summary>
        /// AES类型的加密
        /// </summary>
        public static string AESEncrypt(string strSource)
        {
            byte[] key = GetKey();
            return AESEncrypt(strSource, key);
        }

        /// <summary>
        /// AES类型的解密
        /// </summary>       
        public static string AESDecrypt(string strSource, byte[] key)
        {
            // AES
            RijndaelManaged aes = new RijndaelManaged();
            // The key is passed as both key and IV. The IV must match the default 16-byte block,
            // so this call needs a 16-byte key.
            ICryptoTransform cryptoTransform = aes.CreateDecryptor(key, key);

            return Decrypt(strSource, key, cryptoTransform);
        }

        /// <summary>
        /// AES类型的加密
        /// </summary>       
        public static string AESEncrypt(string strSource, byte[] key)
        {
            // AES
            RijndaelManaged aes = new RijndaelManaged();
            ICryptoTransform cryptoTransform = aes.CreateEncryptor(key, key);

            return Encrypt(strSource, key, cryptoTransform);
        }

        /// <summary>
        /// 解密
        /// </summary>     
        public static string Decrypt(string strSource, byte[] key, ICryptoTransform cryptoTransform)
        {
            // 不是Base64的话会抛异常
            byte[] strSourceByteArray = Convert.FromBase64String(strSource);

            // 初始化流
            System.IO.MemoryStream ms = new System.IO.MemoryStream(strSourceByteArray);
            // Bytes are decrypted as StreamReader pulls them through the CryptoStream and are read
            // as UTF-8, which matches Encrypt.
            CryptoStream cs = new CryptoStream(ms, cryptoTransform, CryptoStreamMode.Read);
            System.IO.StreamReader sr = new System.IO.StreamReader(cs, Encoding.UTF8);

            return sr.ReadToEnd();
        }

        /// <summary>
        /// 加密
        /// </summary> 
        public static string Encrypt(string strSource, byte[] key, ICryptoTransform cryptoTransform)
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            CryptoStream cs = new CryptoStream(ms, cryptoTransform, CryptoStreamMode.Write);

            byte[] temByte = Encoding.UTF8.GetBytes(strSource);

            cs.Write(temByte, 0, temByte.Length);
            // FlushFinalBlock writes the padded last block; without it, the final partial block
            // would be missing from ms.
            cs.FlushFinalBlock();
            cs.Close();

            // MemoryStream.ToArray still returns the contents after the CryptoStream has closed
            // the underlying stream.
            return Convert.ToBase64String(ms.ToArray());
        }
    }
}

/*
 * Reads the fields of a byte array from the start, one length-prefixed record after another, so
 * the calls must follow the order in which the fields were written.
 */
using System;
using System.IO;
using System.Text;

namespace DorriLor.commons.help.data.trans.array
{
    /// <summary>
    /// Reads the fields that ByteArrayWriteData wrote, in the order written; short data throws.
    /// </summary>
    public class ByteArrayReadData
    {
        private readonly BinaryReader m_reader;

        public ByteArrayReadData(byte[] data)
        {
            m_reader = new BinaryReader(new MemoryStream(data));
        }

        public string ReadString()
        {
            int length = m_reader.ReadInt32();
            byte[] data = m_reader.ReadBytes(length);
            // ReadBytes gives fewer bytes instead of throwing when the stream runs out, so the
            // count is checked here.
            if (data.Length != length) throw new EndOfStreamException();
            return Encoding.UTF8.GetString(data);
        }

        public int ReadInt()
        {
            // Skips the 4-byte length prefix written before each int.
            m_reader.ReadInt32();
            return m_reader.ReadInt32();
        }

        public void Close()
        {
            m_reader.Close();
        }
    }
}

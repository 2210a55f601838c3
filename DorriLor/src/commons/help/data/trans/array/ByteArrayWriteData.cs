using System;
using System.IO;
using System.Text;

namespace DorriLor.commons.help.data.trans.array
{
    /// <summary>
    /// Writes fields one after another, each as [int32 length][bytes]: a string as its UTF-8 bytes,
    /// an int as its 4 bytes. ByteArrayReadData reads them back in the same order.
    /// </summary>
    public class ByteArrayWriteData
    {
        private readonly BinaryWriter m_writer = new BinaryWriter(new MemoryStream());

        public void Write(string value)
        {
            byte[] data = Encoding.UTF8.GetBytes(value ?? "");
            m_writer.Write(data.Length);
            m_writer.Write(data);
        }

        public void Write(int value)
        {
            m_writer.Write(4);
            m_writer.Write(value);
        }

        public byte[] ToArray()
        {
            m_writer.Flush();
            return ((MemoryStream)m_writer.BaseStream).ToArray();
        }

        public void Close()
        {
            m_writer.Close();
        }
    }
}

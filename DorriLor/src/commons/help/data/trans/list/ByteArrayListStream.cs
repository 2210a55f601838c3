using System;
using System.Collections.Generic;
using System.IO;

namespace DorriLor.commons.help.data.trans.list
{
    /// <summary>
    /// The byte arrays of a list joined in order.
    /// </summary>
    public class ByteArrayListStream : MemoryStream
    {
        public ByteArrayListStream(List<byte[]> values)
        {
            foreach (byte[] value in values)
            {
                if (value != null) Write(value, 0, value.Length);
            }
        }
    }
}

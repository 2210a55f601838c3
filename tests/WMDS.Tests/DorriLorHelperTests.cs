/*
 * Checks DorriLor helpers that need no shared state, so this class has no collection. It covers
 * XML and JSON serialization, plain and encrypted, AES text, JSON files, IP rules, splitting and
 * joining byte arrays, and file size text.
 */
using System.Collections.Generic;
using System.IO;
using DorriLor.commons.help;
using DorriLor.commons.help.file;
using DorriLor.commons.help.serialize;
using DorriLor.commons.type;
using Xunit;

namespace WMDS.Tests
{
    public class DorriLorHelperTests
    {
        public class Sample
        {
            public string Name { get; set; }
            public int Port { get; set; }
        }

        [Fact]
        public void XmlAndJsonRoundTripPlainAndEncrypted()
        {
            // A non-ASCII name checks that the text survives each form.
            var sample = new Sample { Name = "Gerät 7", Port = 4669 };
            foreach (bool encrypted in new[] { false, true })
            {
                string xml = XMLHelper.XmlSerializeString(sample, encrypted);
                // Only the plain XML may show the name; the encrypted XML must not.
                Assert.Equal(!encrypted, xml.Contains("Gerät 7"));
                Assert.Equal(4669, XMLHelper.XmlDeserialize<Sample>(xml, encrypted).Port);

                byte[] json = JSonHelper.JSonSerialize(sample, encrypted);
                Assert.Equal("Gerät 7", JSonHelper.JSonDeserialize<Sample>(json, encrypted).Name);
            }
            Assert.Equal("secret", CryptoStreamHelper.AESDecrypt(CryptoStreamHelper.AESEncrypt("secret")));
        }

        [Fact]
        public void JsonFileWrittenAndReadBack()
        {
            string file = Path.Combine(Path.GetTempPath(), "wmds_json_" + IdentifierKey.GetIdentifierKeyString(), "a.json");
            Assert.True(JSonFileHelper.Write(file, new Sample { Name = "x", Port = 1 }, true));
            Assert.Equal(1, JSonFileHelper.Read<Sample>(file, true).Port);
            Assert.Equal("json", FileHelper.GetFileExtension(file).TrimStart('.'));
        }

        [Fact]
        public void IpRules()
        {
            Assert.True(IpHelper.IsIP("192.168.1.20"));
            Assert.False(IpHelper.IsIP("192.168.1"));
            Assert.False(IpHelper.IsIP("a.b.c.d"));
            Assert.True(IpHelper.IsNullOrEmpty("0.0.0.0"));
            Assert.True(IpHelper.IsNullOrEmpty(""));
            Assert.False(IpHelper.IsNullOrEmpty("10.0.0.1"));
        }

        [Fact]
        public void ByteArraySplitAndJoin()
        {
            byte[] data = new byte[1000];
            for (int i = 0; i < data.Length; i++) data[i] = (byte)i;
            List<byte[]> blocks = ByteArrayHelper.ToByteArrayList(data, 300);
            // 1000 bytes in blocks of 300 gives blocks of 300, 300, 300 and 100. The (byte)i cast
            // wraps every 256, and joining the blocks must give the same bytes back.
            Assert.Equal(4, blocks.Count);
            Assert.Equal(data, ByteArrayHelper.ToByteArray(blocks));
        }

        [Fact]
        public void FileSizeText()
        {
            // 1024 is expected as bytes rather than as 1 KB.
            Assert.Equal("1024 Byte", FileSizeUnitTypeHelper.ToString(1024));
            Assert.Equal("2 MB", FileSizeUnitTypeHelper.ToString(2 * 1024 * 1024));
            // 3L keeps the product a long: 3 × 1024³ is 3221225472, which is past int.MaxValue.
            Assert.Equal("3 GB", FileSizeUnitTypeHelper.ToString(3L * 1024 * 1024 * 1024, FileSizeUnitType.GB));
        }
    }
}

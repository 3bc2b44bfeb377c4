/*
 * Round-trip tests for the message layer. An XmlDataSet is written to XML, packed into a Datagram
 * body and read back; byte fields are written and read twice; and TripleDesStream is compared with
 * the framework's Triple DES.
 */
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Xunit;
using Zalrilia.Communication;
using Zalrilia.Messages;

namespace Zalrilia.Tests {
    public class MessagesTests {
        [Fact]
        public void CompressedEncryptedBodyIsReadBackIntoTheXmlDataSet() {
            var goods = new XmlDataTable("Goods");
            // Forty rows of repeating names and counts give the body enough repetition to compress
            // below half the XML's length.
            for (int i = 0; i < 40; i++) {
                var row = new XmlDataRow();
                row.Add(new XmlFieldValue("Name", FieldValueType.Base64String, "白银" + i));
                row.Add(new XmlFieldValue("Qty", FieldValueType.Integer, i));
                goods.Add(row);
            }
            var set = new XmlDataSet();
            set.Add(goods);
            string xml = MessageDataResolver.FromXmlDataSet(set);

            Datagram datagram = MessageDataResolver.ToDatagram(xml, new Datagram());
            Assert.True(datagram.GetData().Length < xml.Length / 2, "body is not compressed");

            XmlDataSet back = MessageDataResolver.ToXmlDataSet(MessageDataResolver.FromDatagram(datagram));
            Assert.Equal(40, back["Goods"].Count);
            // Row 39, the last row, shows that the text and the integer type survive the trip.
            Assert.Equal("白银39", back["Goods"][39]["Name"].Value);
            Assert.Equal(39, back["Goods"][39]["Qty"].Value);
        }

        [Fact]
        public void ByteFieldsReadBackTheSameAfterTheSetIsWrittenAgain() {
            var row = new XmlDataRow();
            row.Add(new XmlFieldValue("Flag", FieldValueType.Byte, (byte)'1'));
            row.Add(new XmlFieldValue("Side", FieldValueType.Byte, (byte)'B'));
            var orders = new XmlDataTable("Orders");
            orders.Add(row);
            var set = new XmlDataSet();
            set.Add(orders);

            // Writing the once-read set again checks that a byte read back still writes out as a
            // byte.
            XmlDataSet once = MessageDataResolver.ToXmlDataSet(MessageDataResolver.FromXmlDataSet(set));
            XmlDataSet twice = MessageDataResolver.ToXmlDataSet(MessageDataResolver.FromXmlDataSet(once));
            foreach (XmlDataSet back in new[] { once, twice }) {
                Assert.Equal((byte)'1', back["Orders"][0]["Flag"].Value);
                Assert.Equal((byte)'B', back["Orders"][0]["Side"].Value);
            }
        }

        [Fact]
        public void TripleDesStreamEncryptsAsStandardTripleDesCbc() {
            // The key is 24 bytes of i*37 cut to a byte, so i = 7 gives 259 - 256 = 3.
            byte[] key = Enumerable.Range(1, 24).Select(i => (byte)(i * 37)).ToArray();
            byte[] plain = Encoding.ASCII.GetBytes("a quote message body, 3 blocks");
            var encrypted = new MemoryStream();
            byte[] iv;
            // The output is read only after the using block has disposed the stream. The IV is
            // read inside the block so that the reference encryptor can use the same one.
            using (var des = new TripleDesStream(encrypted, CryptoStreamMode.Write, true)) {
                des.SetKey(key);
                des.Write(plain, 0, plain.Length);
                iv = des.GetIV();
            }
            // With the same key and IV, CBC mode and zero padding, the reference output must match
            // byte for byte.
            var standard = new TripleDESCryptoServiceProvider { Mode = CipherMode.CBC, Padding = PaddingMode.Zeros };
            Assert.Equal(standard.CreateEncryptor(key, iv).TransformFinalBlock(plain, 0, plain.Length), encrypted.ToArray());
        }
    }
}

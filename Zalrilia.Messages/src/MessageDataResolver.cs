/*
 * Converts message payloads between text, XML structures and framed datagram bytes. Outgoing data
 * goes through ToDatagram: text is encoded with ContentEncoding, compressed through LzssStream,
 * passed through TripleDesStream and prefixed with an 8-byte marker and two 32-bit flags. Incoming
 * data goes through FromDatagram or ByteArrayFromDatagram, which strip that header and undo
 * encryption and compression when the flags call for it. The resulting XML text is parsed by
 * ToParamaterDictionary or ToXmlDataSet, both reading MiTRRoot/RB/I items through ParseFieldValue,
 * and FromXmlDataSet writes the same layout back. ContentEncoding is one static setting shared by
 * every encode and decode step here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using Zalrilia.Communication;
using System.IO.Compression;
using System.IO;
using System.Diagnostics.CodeAnalysis;

namespace Zalrilia.Messages
{
    /// <summary>
    /// 消息数据解析器。
    /// </summary>
    [CLSCompliant(false)]
    public static class MessageDataResolver
    {
        /// <summary>
        /// content编码格式，默认为GB2312编码
        /// </summary>
        public static Encoding ContentEncoding
        {
            get
            {
                return MessageDataResolver._Encoding;
            }
            set
            {
                // A null assignment is ignored, so the property keeps returning the last non-null
                // encoding. The value is process-wide and set without locking, so changing it
                // affects every caller, including ones on other threads.
                if (value != null)
                {
                    MessageDataResolver._Encoding = value;
                }
            }
        }

        /// <summary>
        /// 对xml转换成对象
        /// </summary>
        /// <param name="node"></param>
        /// <param name="valueType"></param>
        /// <returns></returns>
        private static object ParseFieldValue(XmlNode node, FieldValueType valueType)
        {
            // Attribute and text nodes carry their text in Value. Element nodes have a null Value,
            // so the element's InnerText is used instead, which includes any CDATA written by
            // FromXmlDataSet.
            string vobj = node.Value == null ? node.InnerText : node.Value;
            switch (valueType)
            {
                case FieldValueType.Integer:
                    // Unparseable or empty text yields 0 rather than an error; each parsed type
                    // below follows the same fall-back-to-default pattern.
                    int resInt = 0;
                    if (!int.TryParse(vobj, out resInt))
                    {
                        resInt = 0;
                    }
                    return resInt;
                case FieldValueType.Boolean:
                    // Both bool text and integer text are accepted. "true" or "False" parse first,
                    // then any integer text overrides that result, so "1" gives true while "0" or
                    // "2" give false. Anything else, such as "yes", ends up false.
                    bool resBool = false;
                    if (!bool.TryParse(vobj, out resBool))
                    {
                        resBool = false;
                    }
                    int resBoolInt = 0;
                    if (int.TryParse(vobj, out resBoolInt))
                    {
                        resBool = resBoolInt == 1 ? true : false;
                    }
                    return resBool;
                case FieldValueType.DateTime:
                    // DateTime.TryParse uses the current culture, so the same text can read
                    // differently under other regional settings; failure gives DateTime.MinValue.
                    DateTime resDateTime = DateTime.MinValue;
                    if (!DateTime.TryParse(vobj, out resDateTime))
                    {
                        resDateTime = DateTime.MinValue;
                    }
                    return resDateTime;
                case FieldValueType.Decimal:
                    // Decimal parsing also follows the current culture, so a comma or a dot as
                    // decimal separator depends on the machine; failure gives 0.
                    Decimal resDecimal = 0;
                    if (!Decimal.TryParse(vobj, out resDecimal))
                    {
                        resDecimal = 0;
                    }
                    return resDecimal;
                case FieldValueType.Base64String:
                // Both Base64 types decode to a string, not bytes: the text is base64-decoded and
                // the bytes are read with ContentEncoding, undoing ChangeToBase64. Empty text is
                // returned unchanged, but malformed base64 makes Convert.FromBase64String throw
                // FormatException, which reaches the caller of ToParamaterDictionary or
                // ToXmlDataSet.
                case FieldValueType.Base64CharArray:
                    if (string.IsNullOrEmpty(vobj))
                    {
                        return vobj;
                    }
                    byte[] lv_base64bytes = Convert.FromBase64String(vobj);
                    string base64str = ContentEncoding.GetString(lv_base64bytes);
                    return base64str;
                case FieldValueType.Byte:
                    byte resByte = 0;
                    // Only the first character's code is kept. FromXmlDataSet writes a Byte value
                    // as the single character with that code, so "A" reads back as 65; empty text
                    // gives 0.
                    if (!string.IsNullOrEmpty(vobj) && vobj.Length > 0)
                    {
                        resByte = (byte)vobj[0];
                    }
                    return resByte;
                default:
                    // Any other type, including plain strings, is returned as the raw text.
                    return vobj;
            }
        }

        /// <summary>
        /// 转成base64编码格式
        /// </summary>
        /// <param name="item"></param>
        internal static void ChangeToBase64(XmlFieldValue item)
        {
            // The CDATA flag doubles as an already-encoded marker. It is set at the end, so a
            // second call leaves the value alone instead of encoding it twice. Example: "  ab " is
            // trimmed to "ab", encoded as bytes 0x61 0x62 and stored as "YWI=".
            if (!item.NeedCDataSection)
            {
                // Concatenating with string.Empty turns a null Value into "" and any other value
                // into its ToString text before trimming.
                string tempVal = (string.Empty + item.Value).Trim();
                if (!string.IsNullOrEmpty(tempVal))
                {
                    item.Value = Convert.ToBase64String(ContentEncoding.GetBytes(tempVal));
                }
                else
                {
                    item.Value = string.Empty;
                }
                // Once flagged, FromXmlDataSet wraps a nonempty value in CDATA and later calls to
                // this method skip the item.
                MessageDataResolver.NeedCDataSection(item);
            }
        }

        /// <summary>
        /// 设置节点是否需要CDATA片断标识
        /// </summary>
        /// <param name="item"></param>
        internal static void NeedCDataSection(XmlFieldValue item)
        {
            item.NeedCDataSection = true;
        }

        /// <summary>
        /// 从数据报文中Byte
        /// </summary>
        /// <param name="datagram"></param>
        /// <returns></returns>
        public static byte[] ByteArrayFromDatagram(Datagram datagram)
        {
            if (datagram == null)
            {
                throw new ArgumentNullException("datagram");
            }
            byte[] data = datagram.GetData();
            // Inputs shorter than 10 bytes return null instead of throwing, and the catch below
            // turns any exception during unpacking into null as well.
            if (data == null || data.Length < 10)
            {
                return null;
            }
            try
            {
                byte[] lv_dataBuffer = data;
                int index = 0;
                // The header layout matches ToDatagram. Bytes 0-7 hold a marker that is skipped,
                // bytes 8-11 the encryption flag and bytes 12-15 the compression flag; the payload
                // starts at byte 16. BitConverter uses the machine's byte order, so sender and
                // receiver must share it.
                index += 8;
                int cryptoPosition = BitConverter.ToInt32(lv_dataBuffer, index);
                index += 4;
                int zipPosition = BitConverter.ToInt32(lv_dataBuffer, index);
                index += 4;
                // srcBuffer holds everything after the 16-byte header; a 116-byte datagram gives a
                // 100-byte payload.
                byte[] srcBuffer = new byte[lv_dataBuffer.Length - index];
                Buffer.BlockCopy(lv_dataBuffer, index, srcBuffer, 0, srcBuffer.Length);
                // Only flag value 1 takes the decrypting path. Any other value returns the payload
                // as it is, without looking at the compression flag.
                if (cryptoPosition == 1)
                {
                    byte[] lv_databuffer = null;
                    // The decrypted output is fetched with one Read call into a buffer 1024 bytes
                    // larger than the encrypted payload.
                    byte[] lv_targetarray = new byte[srcBuffer.Length + 1024];
                    byte[] lv_tempbuffer3 = null;

                    using (MemoryStream stream = new MemoryStream(srcBuffer))
                    {
                        using (TripleDesStream des = new TripleDesStream(stream, System.Security.Cryptography.CryptoStreamMode.Read, true))
                        {

                            des.Read(lv_targetarray, 0, lv_targetarray.Length);
                            // The decrypted bytes begin with two 32-bit lengths. srclen is the
                            // size of the result and destlen the number of leading bytes passed
                            // on. Both count from offset 0, so the length fields themselves are
                            // part of what is copied.
                            int lv_srclen = BitConverter.ToInt32(lv_targetarray, 0);
                            int lv_destlen = BitConverter.ToInt32(lv_targetarray, 4);
                            // These cases are rejected with null before any allocation: negative
                            // lengths, a destlen beyond the buffer, or an uncompressed payload
                            // that claims more result bytes than it stores. Example: srclen 500
                            // with destlen 120 passes only when the compression flag is 2.
                            if (lv_srclen < 0 || lv_destlen < 0 || lv_destlen > lv_targetarray.Length || (zipPosition != 2 && lv_srclen > lv_destlen))
                            {
                                return null;
                            }

                            lv_tempbuffer3 = new byte[lv_destlen];
                            lv_databuffer = new byte[lv_srclen];
                            Buffer.BlockCopy(lv_targetarray, 0, lv_tempbuffer3, 0, lv_destlen);

                            // With flag 2, the destlen bytes go through LzssStream and up to
                            // srclen decoded bytes are read in one call. Otherwise the first
                            // srclen bytes are copied directly.
                            if (zipPosition == 2)
                            {
                                using (MemoryStream stream2 = new MemoryStream(lv_tempbuffer3))
                                {
                                    using (LzssStream lv_lzsstream = new LzssStream(stream2, CompressionMode.Decompress))
                                    {
                                        lv_lzsstream.Read(lv_databuffer, 0, lv_srclen);
                                    }
                                }
                            }
                            else
                            {
                                Buffer.BlockCopy(lv_tempbuffer3, 0, lv_databuffer, 0, lv_srclen);
                            }
                        }
                    }

                    // The result is allocated at exactly srclen bytes before reading, so its
                    // length does not depend on how many bytes the decompressor produced.
                    return lv_databuffer;
                }
                return srcBuffer;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 从数据报文中获取消息文本
        /// </summary>
        /// <param name="datagram"></param>
        /// <returns></returns>
        public static string FromDatagram(Datagram datagram)
        {
            // Unpacking follows the same steps as ByteArrayFromDatagram; only the last step
            // differs, decoding the bytes to text. A change to the header or the length checks has
            // to be made in both methods.
            if (datagram == null)
            {
                throw new ArgumentNullException("datagram");
            }
            byte[] data = datagram.GetData();
            if (data == null || data.Length < 10)
            {
                return null;
            }
            try
            {
                byte[] lv_dataBuffer = data;
                int index = 0;
                index += 8;
                int cryptoPosition = BitConverter.ToInt32(lv_dataBuffer, index);
                index += 4;
                int zipPosition = BitConverter.ToInt32(lv_dataBuffer, index);
                index += 4;
                byte[] srcBuffer = new byte[lv_dataBuffer.Length - index];
                Buffer.BlockCopy(lv_dataBuffer, index, srcBuffer, 0, srcBuffer.Length);
                if (cryptoPosition == 1)
                {
                    byte[] lv_databuffer = null;
                    byte[] lv_targetarray = new byte[srcBuffer.Length + 1024];
                    byte[] lv_tempbuffer3 = null;

                    using (MemoryStream stream = new MemoryStream(srcBuffer))
                    {
                        using (TripleDesStream des = new TripleDesStream(stream, System.Security.Cryptography.CryptoStreamMode.Read, true))
                        {

                            des.Read(lv_targetarray, 0, lv_targetarray.Length);
                            int lv_srclen = BitConverter.ToInt32(lv_targetarray, 0);
                            int lv_destlen = BitConverter.ToInt32(lv_targetarray, 4);
                            if (lv_srclen < 0 || lv_destlen < 0 || lv_destlen > lv_targetarray.Length || (zipPosition != 2 && lv_srclen > lv_destlen))
                            {
                                return null;
                            }

                            lv_tempbuffer3 = new byte[lv_destlen];
                            lv_databuffer = new byte[lv_srclen];
                            Buffer.BlockCopy(lv_targetarray, 0, lv_tempbuffer3, 0, lv_destlen);

                            if (zipPosition == 2)
                            {
                                using (MemoryStream stream2 = new MemoryStream(lv_tempbuffer3))
                                {
                                    using (LzssStream lv_lzsstream = new LzssStream(stream2, CompressionMode.Decompress))
                                    {
                                        lv_lzsstream.Read(lv_databuffer, 0, lv_srclen);
                                    }
                                }
                            }
                            else
                            {
                                Buffer.BlockCopy(lv_tempbuffer3, 0, lv_databuffer, 0, lv_srclen);
                            }
                        }
                    }

                    // Decoded with the current ContentEncoding, which must match the encoding the
                    // sender used in ToDatagram(string).
                    return MessageDataResolver.ContentEncoding.GetString(lv_databuffer);
                }
                return MessageDataResolver.ContentEncoding.GetString(srcBuffer);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 快速解压缩
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public static byte[] LzssDecompress(byte[] buffer)
        {
            byte[] rtnbuffer = new byte[0];
            // The output size comes from the decompressor's Length and is filled with a single
            // Read. A null buffer makes the MemoryStream constructor throw ArgumentNullException.
            using (MemoryStream stream = new MemoryStream(buffer))
            {
                using (LzssStream lzsstream = new LzssStream(stream, System.IO.Compression.CompressionMode.Decompress))
                {
                    rtnbuffer = new byte[lzsstream.Length];
                    lzsstream.Read(rtnbuffer, 0, rtnbuffer.Length);
                }
            }
            return rtnbuffer;
        }

        /// <summary>
        /// 快速压缩
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static byte[] LzssCompress(byte[] data)
        {
            byte[] lv_rtnbuffer = new byte[0];
            using (MemoryStream stream = new MemoryStream())
            {
                using (LzssStream lzsstream = new LzssStream(stream, System.IO.Compression.CompressionMode.Compress))
                {
                    // The method writes and flushes, then reads back from the same compressing
                    // stream as many bytes as lzsstream.Length reports. ToDatagram instead takes
                    // its output from the underlying MemoryStream.
                    lzsstream.Write(data, 0, data.Length);
                    lzsstream.Flush();
                    lv_rtnbuffer = new byte[lzsstream.Length];
                    lzsstream.Read(lv_rtnbuffer, 0, lv_rtnbuffer.Length);
                }
            }
            return lv_rtnbuffer;
        }



        /// <summary>
        /// 使用请求报文把消息打包成报文
        /// </summary>
        /// <param name="message"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        public static Datagram ToDatagram(string message, Datagram request)
        {
            // Null is rejected here, but an empty string is allowed and packs zero content bytes.
            // The receiver has to decode with the same ContentEncoding.
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            byte[] data = ContentEncoding.GetBytes(message);
            return ToDatagram(data, request);
        }

        /// <summary>
        /// 使用请求报文把消息打包成报文
        /// </summary>
        /// <param name="data"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        public static Datagram ToDatagram(byte[] data, Datagram request)
        {
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }
            // The request datagram is not copied: its data is replaced in place and the same
            // object is returned, so the request no longer holds what it carried before.
            Datagram rtnDatagram = request;
            try
            {
                byte[] cryptobuffer = null;
                byte[] srcbuffer = data;
                byte[] compressdata = null;
                byte[] lv_md5compressdata = null;
                using (MemoryStream stream = new MemoryStream())
                {
                    using (LzssStream lv_lzsstream = new LzssStream(stream, CompressionMode.Compress))
                    {
                        lv_lzsstream.Write(srcbuffer, 0, srcbuffer.Length);
                    }
                    // The compressed bytes are read after the LzssStream using block ends, so
                    // anything written on disposal is included; ToArray still works on a
                    // MemoryStream that has been closed.
                    compressdata = stream.ToArray();
                    using (MemoryStream ms = new MemoryStream())
                    {
                        byte[] _key = null;
                        using (TripleDesStream crypto = new TripleDesStream(ms, System.Security.Cryptography.CryptoStreamMode.Write, true))
                        {

                            crypto.Write(compressdata, 0, compressdata.Length);
                            _key = crypto.GetKey();
                        }
                        // The encrypted bytes are likewise taken after the TripleDesStream using
                        // block ends, so output written when that stream is disposed is included.
                        lv_md5compressdata = ms.ToArray();
                        // These 8 UTF-8 bytes form the header marker that FromDatagram and
                        // ByteArrayFromDatagram skip over.
                        _key = Encoding.UTF8.GetBytes("ZALRILIA");
                        // The total size is payload plus 8 marker bytes plus two 4-byte flags; a
                        // 96-byte encrypted payload gives 112 bytes.
                        cryptobuffer = new byte[lv_md5compressdata.Length + _key.Length + 8];
                        int index = 0;
                        Buffer.BlockCopy(_key, 0, cryptobuffer, index, _key.Length);
                        index += _key.Length;

                        // Flag 1 marks the payload as encrypted and flag 2 as compressed, so data
                        // packed here always takes the decrypt-and-decompress path when it is
                        // read.
                        byte[] b1 = BitConverter.GetBytes(1);
                        Buffer.BlockCopy(b1, 0, cryptobuffer, index, b1.Length);
                        index += b1.Length;
                        byte[] b2 = BitConverter.GetBytes(2);
                        Buffer.BlockCopy(b2, 0, cryptobuffer, index, b2.Length);
                        index += b2.Length;
                        Buffer.BlockCopy(lv_md5compressdata, 0, cryptobuffer, index, lv_md5compressdata.Length);
                        rtnDatagram.SetData(cryptobuffer);
                    }
                }
            }
            catch
            {
                throw;
            }
            return rtnDatagram;
        }

        /// <summary>
        /// 将字符串xml转换成参数字典
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public static ParamaterDictionary ToParamaterDictionary(string xml)
        {
            // Null returns null, but invalid XML throws XmlException to the caller, whereas
            // ToXmlDataSet returns null for it.
            if (xml == null)
            {
                return null;
            }
            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities are not fetched while loading.
            doc.XmlResolver = null;
            try
            {
                doc.LoadXml(xml);
            }
            catch
            {
                throw;
            }
            ParamaterDictionary lv_rtnDic = new ParamaterDictionary();
            // Only top-level items under MiTRRoot/RB are read; RS tables are ignored. A missing K
            // or T attribute makes the indexer return null, so reading .Value throws
            // NullReferenceException.
            foreach (XmlNode node in doc.SelectNodes("MiTRRoot/RB/I"))
            {
                string key = node.Attributes["K"].Value;
                string vtype = node.Attributes["T"].Value;
                // Enum.Parse accepts a member name or its number, so the numeric T values that
                // FromXmlDataSet writes parse back. Unknown text throws ArgumentException.
                FieldValueType valuetype = (FieldValueType)Enum.Parse(typeof(FieldValueType), vtype);

                object value = ParseFieldValue(node, valuetype);
                // The dictionary compares keys ignoring case, so items "Id" and "ID" collide and
                // Add throws ArgumentException.
                lv_rtnDic.Add(key, value);
            }
            return lv_rtnDic;
        }

        /// <summary>
        /// 将字符串xml转换成二维表结构
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public static XmlDataSet ToXmlDataSet(string xml)
        {
            // Null or empty input returns null. Only XmlException is turned into null; bad
            // attributes, unknown types or malformed base64 still throw.
            if (string.IsNullOrEmpty(xml))
            {
                return null;
            }
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                doc.LoadXml(xml);
            }
            catch (XmlException)
            {
                return null;
            }

            // Top-level items form one primary row. It is passed to the XmlDataSet constructor
            // only when nonempty; otherwise the parameterless constructor is used.
            XmlDataRow lv_root = new XmlDataRow();
            foreach (XmlNode node in doc.SelectNodes("MiTRRoot/RB/I"))
            {
                string key = node.Attributes["K"].Value;
                string vtype = node.Attributes["T"].Value;
                FieldValueType valuetype = (FieldValueType)Enum.Parse(typeof(FieldValueType), vtype);

                object value = ParseFieldValue(node, valuetype);
                XmlFieldValue field = new XmlFieldValue(key, value, valuetype);
                lv_root.Add(field);
            }
            XmlDataSet result = null;
            if (lv_root.Count > 0)
            {
                result = new XmlDataSet(lv_root);
            }
            else
            {
                result = new XmlDataSet();
            }
            foreach (XmlNode table in doc.SelectNodes("MiTRRoot/RB/RS"))
            {
                string tableName = table.Attributes["K"].Value;

                XmlDataTable xmlTable = new XmlDataTable(tableName);
                result.Add(xmlTable);
                foreach (XmlNode xrow in table.SelectNodes("R"))
                {
                    XmlDataRow row = new XmlDataRow();
                    xmlTable.Add(row);
                    foreach (XmlNode node in xrow.SelectNodes("I"))
                    {
                        string key = node.Attributes["K"].Value;
                        string vtype = node.Attributes["T"].Value;
                        FieldValueType valuetype = (FieldValueType)Enum.Parse(typeof(FieldValueType), vtype);

                        object value = ParseFieldValue(node, valuetype);
                        XmlFieldValue field = new XmlFieldValue(key, value, valuetype);
                        row.Add(field);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 将二维表格式转换成字符串
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public static string FromXmlDataSet(XmlDataSet result)
        {
            if (result == null)
            {
                throw new ArgumentNullException("result");
            }

            XmlDocument xmlDoc = new XmlDocument();
            // The declaration names gb2312, the default ContentEncoding. OuterXml returns a
            // string, so the declaration only labels the text and encodes nothing itself.
            xmlDoc.AppendChild(xmlDoc.CreateXmlDeclaration("1.0", "gb2312", null));
            XmlNode rootNode = xmlDoc.CreateElement("MiTRRoot");
            xmlDoc.AppendChild(rootNode);
            XmlNode resNode = xmlDoc.CreateElement("RB");
            rootNode.AppendChild(resNode);
            XmlAttribute attr = xmlDoc.CreateAttribute("K");
            attr.Value = "Root";
            resNode.Attributes.Append(attr);
            if (result.Primary != null && result.Primary.Count > 0)
            {
                foreach (XmlFieldValue field in result.Primary)
                {
                    XmlNode line = xmlDoc.CreateElement("I");
                    attr = xmlDoc.CreateAttribute("K");
                    attr.Value = field.Key;
                    line.Attributes.Append(attr);
                    attr = xmlDoc.CreateAttribute("T");
                    // T holds the numeric enum value, which Enum.Parse in the readers turns back
                    // into FieldValueType.
                    attr.Value = string.Empty + (int)field.Tag;
                    line.Attributes.Append(attr);
                    // CDATA is used only for flagged, nonempty values; an empty value falls
                    // through to InnerText, giving an empty element either way.
                    if (field.NeedCDataSection && !string.IsNullOrEmpty(string.Empty + field.Value))
                    {
                        line.AppendChild(xmlDoc.CreateCDataSection(string.Empty + field.Value));
                    }
                    else
                    {
                        // A byte in a Byte field is written as its character, as the main XmlFieldValue
                        // constructor writes it, so ParseFieldValue reads the same byte back.
                        line.InnerText = field.Tag == FieldValueType.Byte && field.Value is byte ? string.Empty + (char)(byte)field.Value : string.Empty + field.Value;
                    }
                    resNode.AppendChild(line);
                }
            }
            if (result.Count > 0)
            {
                foreach (XmlDataTable table in result)
                {
                    XmlNode tableNode = xmlDoc.CreateElement("RS");
                    resNode.AppendChild(tableNode);

                    attr = xmlDoc.CreateAttribute("K");
                    attr.Value = table.Name;
                    tableNode.Attributes.Append(attr);
                    attr = xmlDoc.CreateAttribute("T");
                    // The table element carries a fixed T of "4" and its row count in C;
                    // ToXmlDataSet reads neither.
                    attr.Value = "4";
                    tableNode.Attributes.Append(attr);
                    attr = xmlDoc.CreateAttribute("C");
                    attr.Value = string.Empty + table.Count;
                    tableNode.Attributes.Append(attr);

                    // order is the zero-based row position, written as both ID and OrderId; the
                    // third row gets ID="2" and OrderId="2".
                    int order = 0;
                    foreach (XmlDataRow item in table)
                    {
                        XmlNode rowNode = xmlDoc.CreateElement("R");
                        tableNode.AppendChild(rowNode);
                        attr = xmlDoc.CreateAttribute("ID");
                        attr.Value = string.Empty + order;
                        rowNode.Attributes.Append(attr);
                        attr = xmlDoc.CreateAttribute("OrderId");
                        attr.Value = string.Empty + order;
                        rowNode.Attributes.Append(attr);
                        foreach (XmlFieldValue field in item)
                        {
                            XmlNode line = xmlDoc.CreateElement("I");
                            attr = xmlDoc.CreateAttribute("K");
                            attr.Value = field.Key;
                            line.Attributes.Append(attr);
                            attr = xmlDoc.CreateAttribute("T");
                            attr.Value = string.Empty + (int)field.Tag;
                            line.Attributes.Append(attr);
                            if (field.NeedCDataSection && !string.IsNullOrEmpty(string.Empty + field.Value))
                            {
                                line.AppendChild(xmlDoc.CreateCDataSection(string.Empty + field.Value));
                            }
                            else
                            {
                                // A byte in a Byte field is written as its character, as the main XmlFieldValue
                                // constructor writes it, so ParseFieldValue reads the same byte back.
                                line.InnerText = field.Tag == FieldValueType.Byte && field.Value is byte ? string.Empty + (char)(byte)field.Value : string.Empty + field.Value;
                            }
                            rowNode.AppendChild(line);
                        }
                        order++;
                    }
                }
            }
            // OuterXml gives unindented XML that starts with the declaration.
            return xmlDoc.OuterXml;
        }

        /// <summary>
        /// Starts as the GB2312 code page when the type is loaded; the ContentEncoding setter is
        /// the only place that replaces it.
        /// </summary>
        private static Encoding _Encoding = Encoding.GetEncoding("GB2312");
    }

    /// <summary>
    /// 忽略大小写的参数字典。
    /// </summary>
    public class ParamaterDictionary : Dictionary<string, object>
    {
        /// <summary>
        /// Every instance uses the case-insensitive comparer below, so looking up "name" finds a
        /// key added as "Name".
        /// </summary>
        public ParamaterDictionary()
            : base(new StringNoCaseEqualityComparer())
        { }
    }

    /// <summary>
    /// 字符串相等比较器。
    /// </summary>
    public class StringNoCaseEqualityComparer : IEqualityComparer<string>, System.Collections.IEqualityComparer
    {
        public bool Equals(string x, string y)
        {
            // Compares ordinally, ignoring case. Two nulls are equal and null never equals a
            // non-null string.
            if (x != null && y != null)
            {
                return x.Equals(y, StringComparison.OrdinalIgnoreCase);
            }
            else if (x == null && y == null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public int GetHashCode(string obj)
        {
            if (string.IsNullOrEmpty(obj))
            {
                return 0;
            }
            // Hashing the invariant lowercase form lets keys that differ only in ASCII letter case
            // share a hash: "Name" and "NAME" both hash as "name". Null and "" both hash to 0.
            return obj.ToLowerInvariant().GetHashCode();
        }

        #region IEqualityComparer 成员

        bool System.Collections.IEqualityComparer.Equals(object x, object y)
        {
            if (x != null && y != null)
            {
                // The non-generic path compares ToString forms, so the number 1 and the string "1"
                // count as equal.
                return Equals(x.ToString(), y.ToString());
            }
            else if (x == null && y == null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        int System.Collections.IEqualityComparer.GetHashCode(object obj)
        {
            if (obj == null)
            {
                return 0;
            }
            // The ToString form is hashed through the string overload, so it agrees with the
            // object Equals above.
            return GetHashCode(obj.ToString());
        }

        #endregion
    }
}

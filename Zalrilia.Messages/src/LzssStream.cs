/*
 * In compress mode the stream buffers every write and encodes all of it at once on Flush or
 * Dispose, writing the result to the base stream and keeping it for reading back. A Write after
 * that discards the result, so the next Flush encodes everything written so far and writes it
 * again. In decompress mode the constructor reads and decodes the whole body, and Read then serves
 * the decoded bytes. The encoder finds matches through hash chains over 3-byte prefixes.
 */
namespace Zalrilia.Messages
{
    using System;
    using System.IO;
    using System.IO.Compression;

    /// <summary>
    /// LZSS压缩流。压缩结果为：4字节原文长度 + 4字节压缩结果总长度(含这8字节头) + 编码数据。
    /// 编码数据每8项前有一个标志字节(低位在先)，位为1表示一个原文字节，位为0表示两字节的引用：
    /// 4096字节环形窗口(初始为空格，从4078处开始写)中的位置低8位，位置高4位左移4位或上(长度-3)。
    /// 压缩时写入的数据在Flush或关闭时整体压缩并写入基础流，之后可从本流读回压缩结果；
    /// 解压时在构造中读出并解压全部数据，Length为原文长度。
    /// </summary>
    public class LzssStream : Stream
    {
        /// <summary>
        /// Positions are masked with N - 1, so this must stay a power of two.
        /// </summary>
        private const int N = 4096;
        private const int F = 18;
        /// <summary>
        /// Matches of 2 bytes or fewer cost no less than literals, so references carry lengths 3 to
        /// 18, stored minus 3 in 4 bits.
        /// </summary>
        private const int Threshold = 2;
        private const int HeaderLength = 8;

        private Stream m_BaseStream;
        private CompressionMode m_Mode;
        /// <summary>
        /// Never cleared; each Flush encodes all input written so far.
        /// </summary>
        private MemoryStream m_Input = new MemoryStream();
        private byte[] m_Output;
        private int m_OutputPos;

        public LzssStream(Stream stream, CompressionMode mode)
        {
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }
            m_BaseStream = stream;
            m_Mode = mode;
            if (mode == CompressionMode.Decompress)
            {
                byte[] header = ReadBase(HeaderLength);
                // The second header field includes the header itself, so the body is that total
                // minus 8; the first field sizes the output.
                m_Output = Decode(ReadBase(BitConverter.ToInt32(header, 4) - HeaderLength), BitConverter.ToInt32(header, 0));
            }
        }

        private byte[] ReadBase(int count)
        {
            byte[] buffer = new byte[count];
            int read = 0, n;
            // Loops because Read may return fewer bytes than asked; at end of stream the rest of
            // the buffer stays zero.
            while (read < count && (n = m_BaseStream.Read(buffer, read, count - read)) > 0)
            {
                read += n;
            }
            return buffer;
        }

        private static byte[] Decode(byte[] src, int length)
        {
            byte[] output = new byte[length];
            byte[] window = new byte[N];
            // Starts from the same state the encoder assumes: spaces up to N - F, where writing
            // begins.
            for (int i = 0; i < N - F; i++)
            {
                window[i] = 0x20;
            }
            int r = N - F, pos = 0, outPos = 0, flags = 0;
            while (outPos < length)
            {
                // The 0xff00 marker loses one bit per item; after 8 shifts bit 8 is clear, and the
                // next flag byte is loaded.
                flags >>= 1;
                if ((flags & 0x100) == 0)
                {
                    flags = src[pos++] | 0xff00;
                }
                int start = r, count = 1;
                if ((flags & 1) == 0)
                {
                    // Example: bytes 0x34, 0x52 give start 0x534 and count 2 + 2 + 1 = 5.
                    start = src[pos] | ((src[pos + 1] & 0xf0) << 4);
                    count = (src[pos + 1] & 0x0f) + Threshold + 1;
                    pos += 2;
                }
                else
                {
                    window[r] = src[pos++];
                }
                // Copying one byte at a time lets a reference read bytes it has just produced, as
                // in a run of one repeated byte.
                for (int k = 0; k < count && outPos < length; k++)
                {
                    byte c = window[(start + k) & (N - 1)];
                    output[outPos++] = c;
                    window[r] = c;
                    r = (r + 1) & (N - 1);
                }
            }
            return output;
        }

        private static byte[] Encode(byte[] src)
        {
            MemoryStream output = new MemoryStream();
            output.Write(new byte[HeaderLength], 0, HeaderLength);
            // head holds the latest position for each hash, and prev links a position (mod N) to
            // the one before, forming the chains.
            int[] head = new int[N];
            int[] prev = new int[N];
            for (int i = 0; i < N; i++)
            {
                head[i] = -1;
            }
            // A unit is a flag byte plus up to 8 items of at most 2 bytes: 1 + 16 = 17.
            byte[] unit = new byte[17];
            int unitLength = 1, mask = 1, pos = 0;
            while (pos < src.Length)
            {
                int bestLength = 0, bestPos = 0;
                // A hash needs 3 bytes, so the last two positions are coded as literals unless an
                // earlier match covers them.
                if (pos + Threshold < src.Length)
                {
                    // 沿同一3字节散列的链查找窗口内最长的匹配
                    for (int cand = head[Hash(src, pos)], chain = 0; cand >= 0 && pos - cand < N && chain < 256; cand = prev[cand & (N - 1)], chain++)
                    {
                        int length = 0;
                        while (length < F && pos + length < src.Length && src[cand + length] == src[pos + length])
                        {
                            length++;
                        }
                        if (length > bestLength)
                        {
                            bestLength = length;
                            bestPos = cand;
                        }
                    }
                }
                if (bestLength > Threshold)
                {
                    // Maps the source offset to the decoder's window slot, which starts at N - F:
                    // bestPos 20 gives (20 + 4078) & 4095 = 2.
                    int p = (bestPos + N - F) & (N - 1);
                    unit[unitLength++] = (byte)p;
                    // Length 5 at p 0x534 gives bytes 0x34 and 0x52, matching the decoder's split.
                    unit[unitLength++] = (byte)(((p >> 4) & 0xf0) | (bestLength - Threshold - 1));
                }
                else
                {
                    bestLength = 1;
                    unit[0] |= (byte)mask;
                    unit[unitLength++] = src[pos];
                }
                // Every consumed position, including those inside a match, enters the chains so
                // later searches can find it.
                for (int k = 0; k < bestLength; k++, pos++)
                {
                    if (pos + Threshold < src.Length)
                    {
                        int h = Hash(src, pos);
                        prev[pos & (N - 1)] = head[h];
                        head[h] = pos;
                    }
                }
                mask <<= 1;
                if (mask == 0x100)
                {
                    output.Write(unit, 0, unitLength);
                    unit[0] = 0;
                    unitLength = 1;
                    mask = 1;
                }
            }
            // A final partial unit leaves its unused flag bits 0; the decoder stops by output
            // length and never reads them.
            if (unitLength > 1)
            {
                output.Write(unit, 0, unitLength);
            }
            byte[] result = output.ToArray();
            Buffer.BlockCopy(BitConverter.GetBytes(src.Length), 0, result, 0, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(result.Length), 0, result, 4, 4);
            return result;
        }

        private static int Hash(byte[] src, int pos)
        {
            return ((src[pos] << 4) ^ (src[pos + 1] << 2) ^ src[pos + 2]) & (N - 1);
        }

        public override bool CanRead
        {
            get { return m_Mode == CompressionMode.Decompress; }
        }

        public override bool CanSeek
        {
            get { return false; }
        }

        public override bool CanWrite
        {
            get { return m_Mode == CompressionMode.Compress; }
        }

        /// <summary>
        /// 压缩时为压缩结果的长度(Flush之后)，解压时为原文长度
        /// </summary>
        public override long Length
        {
            get { return m_Output == null ? 0 : m_Output.Length; }
        }

        public override long Position
        {
            get { return m_OutputPos; }
            set { throw new NotSupportedException(); }
        }

        /// <summary>
        /// 压缩模式下把已写入的数据压缩后写入基础流
        /// </summary>
        public override void Flush()
        {
            // Repeated Flush calls with no new writes encode and write nothing more.
            if (m_Mode == CompressionMode.Compress && m_Output == null)
            {
                m_Output = Encode(m_Input.ToArray());
                m_BaseStream.Write(m_Output, 0, m_Output.Length);
            }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            if (m_Output == null)
            {
                return 0;
            }
            count = Math.Min(count, m_Output.Length - m_OutputPos);
            Buffer.BlockCopy(m_Output, m_OutputPos, buffer, offset, count);
            m_OutputPos += count;
            return count;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            m_Input.Write(buffer, offset, count);
            m_Output = null;
            m_OutputPos = 0;
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotSupportedException();
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Flush();
            }
            base.Dispose(disposing);
        }
    }
}

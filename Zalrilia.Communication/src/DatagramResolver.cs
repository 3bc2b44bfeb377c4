using System;

namespace Zalrilia.Communication
{
    /// <summary>
    /// Frame layout is head tag, 4-byte length, tag, 2-byte tag2, 4-byte session id, mode, version,
    /// body, foot tag, so an empty body gives 15 bytes.
    /// </summary>
    [System.CLSCompliant(false)]
    public class DatagramResolver : IDatagramResolver
    {
        /// <summary>
        /// 最小的数据包长
        /// </summary>
        private const int MiniDatagramLength = 7;

        /// <summary>
        /// 头标志
        /// </summary>
        public virtual byte HeadTag
        { get { return 0xff; } }
        /// <summary>
        /// 尾标志
        /// </summary>
        public virtual byte FootTag
        { get { return 0x00; } }
        /// <summary>
        /// 心跳标志
        /// </summary>
        public virtual byte HeartbeatTag
        { get { return 18; } }

        /// <summary>
        /// 包头的长度
        /// </summary>
        public virtual int HeadLength
        { get { return 15; } }

        /// <summary>
        /// 创建一个普通的数据包对象。
        /// </summary>
        /// <returns>数据包对象</returns>
        public virtual Datagram CreateDatagram()
        {
            return new Datagram();
        }
        /// <summary>
        /// 数据包解析 
        /// 包含成员：
        /// HeadTag
        /// 数据长度 4
        /// 包类型 1
        /// 包分类 2
        /// SessionID 4
        /// 传输模式 1
        /// 版本 1
        /// Body
        /// FootTag
        /// </summary>
        /// <param name="buffer">数据包</param>
        /// <returns>解析结果</returns>
        public virtual ArraySegment<byte> HasDatagram(byte[] buffer)
        {
            ArraySegment<byte> as1 = new ArraySegment<byte>();
            if (null != buffer && buffer.Length > MiniDatagramLength)
            {
                int start = 0;
                // Scans for the first head tag whose length field points at a foot tag inside the
                // buffer; an empty segment means no full frame yet.
                for (int j = start; j < buffer.Length; j++)
                {
                    // j + 6 > length check ensures the four length bytes after the head tag exist,
                    // since ToInt32 reads j+1 to j+4.
                    if (buffer[j].Equals(HeadTag) && buffer.Length > j + 6)
                    {
                        int len = BitConverter.ToInt32(buffer, j + 1);
                        // A frame at the buffer start that is still incomplete ends the scan,
                        // so bytes inside its body are not taken for a frame.
                        if (j == 0 && len >= MiniDatagramLength && len > (buffer.Length - j))
                        {
                            return as1;
                        }
                        // The length counts the whole frame including both tags, so the foot tag
                        // sits at j + len - 1; a length larger than what remains means the frame
                        // is still incomplete.
                        if (len >= MiniDatagramLength
                            && len <= (buffer.Length - j)
                            && buffer[j + len - 1].Equals(FootTag))
                        {
                            return new ArraySegment<byte>(buffer, j, len);
                        }
                    }
                }
            }
            return as1;
        }

        /// <summary>
        /// 将数据包转换为数组
        /// </summary>
        /// <param name="packet">数据包</param>
        /// <returns>转换结果</returns>
        public virtual byte[] ToByteArray(Datagram packet)
        {
            if (null == packet)
                throw new ArgumentNullException("packet");

            byte[] btBody = packet.GetData();

            int bodyLen = 0;

            if (null != btBody)
                bodyLen = btBody.Length;

            // HeadLength 15 covers the header plus the foot tag, e.g. a 10-byte body gives a
            // 25-byte frame.
            uint length = (uint)(bodyLen + HeadLength);

            // Writes the computed length back onto the caller's datagram as a side effect.
            packet.Length = length;

            byte[] buffer = new byte[length];

            int iPos = 0;

            // 头标志
            buffer[iPos] = HeadTag;
            iPos += 1;

            // 数据长度
            byte[] btLen = BitConverter.GetBytes(length);
            // Multi-byte fields use BitConverter, so byte order follows the machine, and both
            // sides must share it.
            Buffer.BlockCopy(btLen, 0, buffer, iPos, btLen.Length);
            iPos += btLen.Length;

            // 包类型
            buffer[iPos] = packet.Tag;
            iPos += 1;

            // 包分类
            btLen = BitConverter.GetBytes(packet.Tag2);
            Buffer.BlockCopy(btLen, 0, buffer, iPos, btLen.Length);
            iPos += btLen.Length;

            // 会话ID（唯一ID）
            btLen = BitConverter.GetBytes(packet.SessionId);
            Buffer.BlockCopy(btLen, 0, buffer, iPos, btLen.Length);
            iPos += btLen.Length;

            // 传输模式
            buffer[iPos] = packet.Mode;
            iPos += 1;

            // 版本
            buffer[iPos] = packet.Version;
            iPos += 1;

            // 数据内容
            if (null != btBody)
            {
                Buffer.BlockCopy(btBody, 0, buffer, iPos, btBody.Length);
                iPos += btBody.Length;
            }

            // 包结束标志
            buffer[iPos] = FootTag;

            return buffer;
        }

        /// <summary>
        /// 数组解析
        /// </summary>
        /// <param name="buffer">数组缓存</param>
        /// <returns>解析结果数据包</returns>
        public virtual Datagram FromByteArray(byte[] buffer)
        {
            // Returns null when the buffer is too short, lacks the head or foot tag, or ends inside
            // the header.
            if (null == buffer)
                throw new ArgumentNullException("buffer");

            // 最小的数据包长度
            if (buffer.Length >= MiniDatagramLength
                && buffer[0].Equals(HeadTag)
                && buffer[buffer.Length - 1].Equals(FootTag))
            {
                Datagram datagram = CreateDatagram();
                try
                {
                    // Field offsets here must mirror the write order in ToByteArray.
                    int iPos = 1;
                    // 数据包长度
                    datagram.Length = BitConverter.ToUInt32(buffer, iPos);
                    iPos += 4;
                    // 包类型
                    datagram.Tag = buffer[iPos];
                    iPos += 1;
                    // 包分类
                    datagram.Tag2 = BitConverter.ToUInt16(buffer, iPos);
                    iPos += 2;
                    // 唯一ID
                    datagram.SessionId = BitConverter.ToUInt32(buffer, iPos);
                    iPos += 4;
                    // 传输模式
                    datagram.Mode = buffer[iPos];
                    iPos += 1;
                    // 版本
                    datagram.Version = buffer[iPos];
                    iPos += 1;

                    // 数据内容
                    int bodyLen = buffer.Length - this.HeadLength;
                    // An empty body leaves the data null rather than a zero-length array.
                    if (bodyLen > 0)
                    {
                        byte[] data = new byte[bodyLen];
                        Array.Copy(buffer, iPos, data, 0, data.Length);
                        datagram.SetData(data);
                    }
                }
                catch
                {
                    return null;
                }

                // A parse failure returns null rather than a datagram with only some fields
                // filled.
                return datagram;
            }

            return null;
        }

        /// <summary>
        /// 创建一个通讯心跳包。
        /// </summary>
        /// <returns>那个心跳包</returns>
        public virtual Datagram CreateHeartbeatDatagram()
        {
            // A heartbeat carries no body and default header fields apart from the tag.
            Datagram packet = new Datagram();
            packet.Tag = HeartbeatTag;

            return packet;
        }

        /// <summary>
        /// 是否是心跳包。
        /// </summary>
        /// <param name="datagram">被判断的包</param>
        /// <returns>判断结果，是心跳包将返回true。</returns>
        public virtual bool IsHeartbeatDatagram(Datagram datagram)
        {
            // Throws on a null datagram.
            if (datagram.Tag == HeartbeatTag)
            {
                return true;
            }

            return false;
        }
    }
}

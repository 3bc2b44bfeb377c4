/*
 * Holds one frame's header fields and its body bytes as passed between the two peers. Header
 * values are plain settable properties, while the body is read and replaced through GetData and
 * SetData. Clone gives a new datagram that shares the same header values.
 */
using System;
using System.Diagnostics;

namespace Zalrilia.Communication
{
    /// <summary>
    /// 数据报。在通讯双方中传输的数据包。
    /// </summary>
    [System.CLSCompliant(false)]
    [DebuggerDisplay("{SessionId} {Tag} {Tag2}")]
    public class Datagram : ICloneable
    {
        #region 基础数据
        private byte[] m_Data;
        #endregion

        #region 数据包头
        /// <summary>
        /// 数据报的长度
        /// </summary>
        public uint Length { get; set; }
        /// <summary>
        /// 数据报类型
        /// </summary>
        public byte Tag { get; set; }
        /// <summary>
        /// 数据报分类
        /// </summary>
        public ushort Tag2 { get; set; }
        /// <summary>
        /// 唯一ID
        /// </summary>
        public uint SessionId { get; set; }
        /// <summary>
        /// 数据报传输模式
        /// </summary>
        public byte Mode { get; set; }
        /// <summary>
        /// 数据报协议版本号
        /// </summary>
        public byte Version { get; set; }
        #endregion

        #region 公开属性
        /// <summary>
        /// 用户基础数据长度
        /// </summary>
        protected internal int DataLength
        {
            // A null body counts as length zero.
            get { return (null == m_Data) ? 0 : m_Data.Length; }
        }
        #endregion

        #region 公开函数
        /// <summary>
        /// 取数据
        /// </summary>
        /// <returns></returns>
        public byte[] GetData()
        {
            return m_Data;
        }

        /// <summary>
        /// 设置用户基础数据
        /// </summary>
        /// <param name="data">基础数据</param>
        public void SetData(byte[] data)
        {
            // Keeps the given array itself, so later changes by the caller show through; null is
            // accepted.
            m_Data = data;
        }

        /// <summary>
        /// 克隆一个数据包对象
        /// </summary>
        /// <returns>克隆成功的数据包对象</returns>
        public virtual Datagram Clone()
        {
            // Length and the body are left at their defaults in the copy.
            Datagram packet = new Datagram();

            packet.Tag = Tag;
            packet.Tag2 = Tag2;
            packet.SessionId = SessionId;
            packet.Mode = Mode;
            packet.Version = Version;

            return packet;
        }

        /// <summary>
        /// Explicit ICloneable implementation that forwards to the typed Clone, so overrides of
        /// Clone are used here too.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
    }
}
